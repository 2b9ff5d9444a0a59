/*
 * Builds a display name of at most 35 characters from two given names and two surnames, returned
 * through the fifth parameter. The second given name and the second surname are optional, and each
 * trimmed part is joined with single spaces. When the full name is longer than 35 characters and a
 * second given name exists, that name shrinks to an initial before the result is clipped. Callers
 * pass either a context of their own or none, in which case the procedure creates one and closes
 * its connections on cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class pconcatnomape : GXProcedure {
		public pconcatnomape( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme( "GenteagCarmine" );
		}

		public pconcatnomape( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_FunNom1 ,
							 ref string aP1_FunNom2 ,
							 ref string aP2_FunApe1 ,
							 ref string aP3_FunApe2 ,
							 ref string aP4_FunNomApe )
		{
			this.AV9FunNom1 = aP0_FunNom1;
			this.AV10FunNom2 = aP1_FunNom2;
			this.AV8FunApe1 = aP2_FunApe1;
			this.AV11FunApe2 = aP3_FunApe2;
			this.AV12FunNomApe = aP4_FunNomApe;
			initialize();
			executePrivate();
			aP0_FunNom1=this.AV9FunNom1;
			aP1_FunNom2=this.AV10FunNom2;
			aP2_FunApe1=this.AV8FunApe1;
			aP3_FunApe2=this.AV11FunApe2;
			aP4_FunNomApe=this.AV12FunNomApe;
		}

		public string executeUdp( ref string aP0_FunNom1 ,
								  ref string aP1_FunNom2 ,
								  ref string aP2_FunApe1 ,
								  ref string aP3_FunApe2 )
		{
			// The class field aP4_FunNomApe serves only as the initial value for execute. The
			// computed name is read back from AV12FunNomApe.
			execute(ref aP0_FunNom1, ref aP1_FunNom2, ref aP2_FunApe1, ref aP3_FunApe2, ref aP4_FunNomApe);
			return AV12FunNomApe ;
		}

		public void executeSubmit( ref string aP0_FunNom1 ,
								   ref string aP1_FunNom2 ,
								   ref string aP2_FunApe1 ,
								   ref string aP3_FunApe2 ,
								   ref string aP4_FunNomApe )
		{
			pconcatnomape objpconcatnomape;
			objpconcatnomape = new pconcatnomape();
			objpconcatnomape.AV9FunNom1 = aP0_FunNom1;
			objpconcatnomape.AV10FunNom2 = aP1_FunNom2;
			objpconcatnomape.AV8FunApe1 = aP2_FunApe1;
			objpconcatnomape.AV11FunApe2 = aP3_FunApe2;
			objpconcatnomape.AV12FunNomApe = aP4_FunNomApe;
			objpconcatnomape.context.SetSubmitInitialConfig(context);
			objpconcatnomape.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpconcatnomape);
			aP0_FunNom1=this.AV9FunNom1;
			aP1_FunNom2=this.AV10FunNom2;
			aP2_FunApe1=this.AV8FunApe1;
			aP3_FunApe2=this.AV11FunApe2;
			aP4_FunNomApe=this.AV12FunNomApe;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((pconcatnomape)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV13auxiliar = StringUtil.Trim( AV9FunNom1) ;
			// The test compares the untrimmed value with the empty string, while the appended text
			// is trimmed.
			if ( StringUtil.StrCmp(AV10FunNom2, "") != 0 )
			{
				AV13auxiliar += " " + StringUtil.Trim( AV10FunNom2) ;
			}
			AV13auxiliar += " " + StringUtil.Trim( AV8FunApe1) ;
			if ( StringUtil.StrCmp(AV11FunApe2, "") != 0 )
			{
				AV13auxiliar += " " + StringUtil.Trim( AV11FunApe2) ;
			}
			// Example: with parts of 10, 12, 10 and 10 characters, the full name is 45 characters.
			// The rebuild below gives 10 + 1 + 1 + 2 + 10 + 1 + 10 = 35 characters. A blank second
			// given name skips this step, so only the clip below shortens the name.
			if ( StringUtil.Len( AV13auxiliar) > 35 && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10FunNom2)) )
			{
				// The second given name becomes its first character followed by ". ". The surnames
				// stay whole.
				AV13auxiliar = StringUtil.Trim( AV9FunNom1) + " " + StringUtil.Substring( AV10FunNom2, 1, 1) + ". " + StringUtil.Trim( AV8FunApe1) ;
				if ( StringUtil.StrCmp(AV11FunApe2, "") != 0 )
				{
					AV13auxiliar += " " + StringUtil.Trim( AV11FunApe2) ;
				}
			}
			// The final clip keeps the first 35 characters. It still applies when the shortened
			// form is too long, or when no second given name was available to abbreviate.
			AV12FunNomApe = StringUtil.Substring( AV13auxiliar, 1, 35) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// The work buffer starts empty on every run, so text from an earlier call cannot leak
			// into the next name.
			AV13auxiliar = "";
			context.Gx_err = 0;
		}

		private string AV9FunNom1 ;
		private string AV10FunNom2 ;
		private string AV8FunApe1 ;
		private string AV11FunApe2 ;
		private string AV12FunNomApe ;
		private string AV13auxiliar ;
		private string aP0_FunNom1 ;
		private string aP1_FunNom2 ;
		private string aP2_FunApe1 ;
		private string aP3_FunApe2 ;
		private string aP4_FunNomApe ;
	}

}
