/*
 * Data store helper for the store named "MASTER" that declares no cursors. It returns an empty
 * cursor array, reads no results and passes parameter setting to the base class.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class tcargoshistoria__master : DataStoreHelperBase, IDataStoreHelper {
		private static CursorDef[] def ;
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			// The static array is created once, on the first getCursors call, and is shared by all
			// instances.
			if ( def == null )
			{
				def = new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,IFieldGetter rslt ,
				Object[] buf )
		{
		}


		public override string getDataStoreName( )
		{
			return "MASTER";
		}

		public tcargoshistoria__master( ) : base()
		{
		}

		void IDataStoreHelper.setParameters( int cursor ,
				IFieldSetter stmt ,
				Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
		}
	}

}
