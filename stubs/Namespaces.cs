/* Stand-in of the GeneXus .NET runtime (GxClasses): the namespaces that the generated code imports
   and that hold nothing it calls. */
namespace GeneXus.Cryptography { }
namespace GeneXus.Data.ADO { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Mail { }
namespace GeneXus.Printer { }
namespace GeneXus.Resources { }
namespace GeneXus.Security { }
namespace GeneXus.Server.Coders { }
namespace GeneXus.Storage.GXAzure { }
namespace GeneXus.Storage.GXS3Client { }
namespace GeneXus.Web.Security { }
namespace GeneXus.WebControls { }
namespace GeneXus.WebServices { }
namespace GeneXus.XML { }
