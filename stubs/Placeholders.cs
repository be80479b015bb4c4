// A stand-in for AutoCAD's managed API; it is not AutoCAD. The plug-in imports these namespaces
// and takes nothing from them, so each holds one empty type for its using line to resolve.
namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Database
    {
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public class Point3d
    {
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public class Color
    {
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class PaletteSet
    {
    }
}

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public class Drawable
    {
    }
}
