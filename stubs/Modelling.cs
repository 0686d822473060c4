// Stand-in for the geometry kernel's modelling and exchange objects (Open CASCADE 6: Geom, Law, BRep
// builders, ShapeFix, IntCurveSurface, LocOpe, IGES and STL exchange): the sizes follow the offsets
// that the viewer's code reads; a builder keeps its result shape at +0.
using System.Runtime.InteropServices;

internal struct Geom_Geometry;
internal struct Geom_Curve;
internal struct Geom_BoundedCurve;
internal struct Geom_BSplineCurve;
internal struct Geom_Surface;
internal struct Geom_BoundedSurface;
internal struct Geom_BezierSurface;
internal struct Geom_BSplineSurface;
internal struct Geom_OffsetSurface;
internal struct Law_Function;
internal struct Law_BSpFunc;
internal struct Law_S;
internal struct ShapeExtend_WireData;
internal struct Poly_Triangulation;
internal struct IGESControl_Controller;
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct BRepBuilderAPI_Sewing;
[StructLayout(LayoutKind.Sequential, Size = 100)] internal struct BRepFeat_SplitShape;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ShapeAnalysis_Wire;
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ShapeFix_Wire;
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct TopExp_Explorer;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct GCPnts_UniformDeflection;
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct StlAPI_Writer;
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct Message_ProgressIndicator;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepLib_MakeShape;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepLib_MakeVertex;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepLib_MakeFace;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepLib_MakeShell;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepBuilderAPI_MakeShape;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrimAPI_MakeOneAxis;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrimAPI_MakeSweep;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepBuilderAPI_ModifyShape;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepBuilderAPI_Copy;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepAlgoAPI_BooleanOperation;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepAlgoAPI_Common;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_GWedge;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Wedge;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Revolution;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Sphere;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Cylinder;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Cone;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepPrim_Torus;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepSweep_Translation;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepSweep_Prism;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BRepClass3d_SClassifier;
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct IntCurveSurface_Intersection;
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct IntCurveSurface_HInter;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct XSControl_Reader;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct IGESControl_Reader;
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct LocOpe_WiresOnShape;

internal partial class Module1
{
    /// <summary>
    /// Only the result shape at +0 is destroyed, here and in the destructors below that call
    /// DestroyTopoDSShape; the kernel's BRepLib_MakeShape also holds lists of faces, which its
    /// destructor releases.
    /// </summary>
    internal static unsafe void DestroyBRepLibMakeShape(BRepLib_MakeShape* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepBuilderAPIMakeShape(BRepBuilderAPI_MakeShape* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepBuilderAPIModifyShape(BRepBuilderAPI_ModifyShape* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepAlgoAPIBooleanOperation(BRepAlgoAPI_BooleanOperation* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepPrimGWedge(BRepPrim_GWedge* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepPrimRevolution(BRepPrim_Revolution* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyBRepSweepTranslation(BRepSweep_Translation* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyIntCurveSurfaceIntersection(IntCurveSurface_Intersection* Argument)
    {
        ReleaseIntCurveSurfaceSequenceOfPnt((IntCurveSurface_SequenceOfPnt*)Argument);
        ReleaseIntCurveSurfaceSequenceOfSeg((IntCurveSurface_SequenceOfSeg*)((nint)Argument + 20));
    }

    internal static unsafe void DestroyXSControlReader(XSControl_Reader* Argument)
    {
        // Only the shape sequence at +0 is released; the kernel's reader also holds its work
        // session handle and a sequence of roots, which its destructor releases.
        ReleaseSequenceOfShape((TopTools_SequenceOfShape*)Argument);
    }

    internal static unsafe void DeleteIGESControlController(IGESControl_Controller* Argument, uint flags)
    {
        // Nothing the controller holds is released here, unlike the kernel's class; bit 0 of flags
        // only decides whether the block goes back to the heap.
        if ((flags & 1) != 0)
        {
            free((int)Argument);
        }
    }

    /// <summary>
    /// Binds the edge (key) to the face (item) in the wires-on-shape's map at +8: a new node at the
    /// end, with copies of both.
    /// </summary>
    internal static unsafe void LocOpeWiresOnShapeBind(LocOpe_WiresOnShape* Argument, TopoDS_Edge* E, TopoDS_Face* F)
    {
        int node = malloc(28);
        ConstructTopoDSShape((TopoDS_Shape*)(node + 4), (TopoDS_Shape*)E);
        ConstructTopoDSShape((TopoDS_Shape*)(node + 16), (TopoDS_Shape*)F);
        int* last = (int*)((nint)Argument + 8);
        while (*last != 0)
        {
            last = (int*)*last;
        }
        *last = node;
        *(int*)((nint)Argument + 12) += 1;
    }
}
