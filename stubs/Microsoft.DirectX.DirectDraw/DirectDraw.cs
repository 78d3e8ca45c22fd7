// Stand-in for Managed DirectX's DirectDraw (Microsoft.DirectX.DirectDraw), a renderer that is not
// rebuilt here: only the two types that the program's overlay delegate names, with nothing in them.
namespace Microsoft.DirectX.DirectDraw
{
    public class Device
    {
    }

    public class Surface
    {
    }
}
