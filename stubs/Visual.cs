// Stand-in for the viewer's renderer (Open CASCADE 6's AIS, V3d and Graphic3d): nothing is drawn; the
// interactive context (+8 redisplays, +12 viewer updates) and the view (+8 redraws, +12 resets) count
// each call and print a line for it.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct AIS_InteractiveContext;
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct V3d_View;
[StructLayout(LayoutKind.Sequential, Size = 184)] internal struct AIS_InteractiveObject;
[StructLayout(LayoutKind.Sequential, Size = 324)] internal struct AIS_Shape;
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct Graphic3d_MaterialAspect;
internal struct Graphic3d_Structure;
internal struct Graphic3d_AspectText3d;
internal struct Prs3d_Presentation;

internal partial class Module1
{
    internal static unsafe void AISInteractiveContextRedisplay(AIS_InteractiveContext* Argument, Handle_AIS_InteractiveObject* anIObj, uint updateViewer, uint allModes)
    {
        *(int*)((nint)Argument + 8) += 1;
        Console.WriteLine("context: redisplay " + *(int*)anIObj);
    }

    internal static unsafe void AISInteractiveContextUpdateCurrentViewer(AIS_InteractiveContext* Argument)
    {
        *(int*)((nint)Argument + 12) += 1;
        Console.WriteLine("context: update viewer");
    }

    internal static unsafe void V3dViewRedraw(V3d_View* Argument)
    {
        *(int*)((nint)Argument + 8) += 1;
        Console.WriteLine("view: redraw");
    }

    internal static unsafe void V3dViewReset(V3d_View* Argument, uint update)
    {
        *(int*)((nint)Argument + 12) += 1;
        Console.WriteLine("view: reset");
    }
}
