// Stand-in for the generated code's runtime framework: the namespaces that the generated files
// import and take nothing from here. A namespace exists only through a type, so each holds one
// empty marker; System.Web.SessionState holds the marker interface that ASP.NET Core lacks.
namespace System.Web.SessionState { public interface IRequiresSessionState { } }
namespace GeneXus.Http.Client { internal static class Marker { } }
namespace GeneXus.Image { internal static class Marker { } }
namespace GeneXus.Search { internal static class Marker { } }
namespace GeneXus.WebControls { internal static class Marker { } }
namespace GeneXus.XML { internal static class Marker { } }
namespace GeneXus.Services { internal static class Marker { } }
namespace GeneXus.Storage { internal static class Marker { } }
namespace GeneXus.Resources { internal static class Marker { } }
