// Stand-in for the geometry kernel's shapes (Open CASCADE 6, TopoDS, TopLoc and TopAbs): a shape is
// 12 bytes, +0 the handle of its TShape, +4 its location (a handle to the location's first item) and
// +8 its orientation; a TShape is a transient with its sub-shapes at +8, its flags at +16 and its
// type at +20.
using System.Runtime.InteropServices;

/// <summary>
/// Lays out the kernel's shapes by offset: a new shape has null TShape and location handles and
/// orientation EXTERNAL before any copy is assigned into it, destroying releases both handles, and
/// the type is read straight from +20 of the TShape.
/// </summary>
internal enum TopAbs_ShapeEnum
{
    TopAbs_COMPOUND,
    TopAbs_COMPSOLID,
    TopAbs_SOLID,
    TopAbs_SHELL,
    TopAbs_FACE,
    TopAbs_WIRE,
    TopAbs_EDGE,
    TopAbs_VERTEX,
    TopAbs_SHAPE
}

internal enum TopAbs_Orientation
{
    TopAbs_FORWARD,
    TopAbs_REVERSED,
    TopAbs_INTERNAL,
    TopAbs_EXTERNAL
}

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Shape;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Compound;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Solid;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Shell;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Face;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Wire;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Edge;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TopoDS_Vertex;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct TopLoc_Location;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct TopLoc_SListOfItemLocation;
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct TopoDS_TShape;
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct TopoDS_TCompound;

internal partial class Module1
{
    internal static unsafe TopLoc_SListOfItemLocation* TopLocSListOfItemLocationAssign(TopLoc_SListOfItemLocation* Argument, TopLoc_SListOfItemLocation* Other)
    {
        AssignTransient((int*)Argument, *(int*)Other);
        return Argument;
    }

    internal static unsafe void ConstructTopoDSShape(TopoDS_Shape* Argument)
    {
        *(int*)Argument = 0;
        *(int*)((nint)Argument + 4) = 0;
        *(int*)((nint)Argument + 8) = (int)TopAbs_Orientation.TopAbs_EXTERNAL;
    }

    internal static unsafe void ConstructTopoDSShape(TopoDS_Shape* Argument, TopoDS_Shape* Other)
    {
        ConstructTopoDSShape(Argument);
        AssignTopoDSShape(Argument, Other);
    }

    internal static unsafe void DestroyTopoDSShape(TopoDS_Shape* Argument)
    {
        ReleaseTopoDSTShapeHandle((Handle_TopoDS_TShape*)Argument);
        ReleaseTransient((int*)((nint)Argument + 4));
    }

    internal static unsafe void DestroyTopoDSFace(TopoDS_Face* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe void DestroyTopoDSTShape(TopoDS_TShape* Argument)
    {
        TopoDSListOfShapeClear((TopoDS_ListOfShape*)((nint)Argument + 8));
    }

    internal static unsafe TopAbs_ShapeEnum TopoDSShapeShapeType(TopoDS_Shape* Argument)
    {
        return (TopAbs_ShapeEnum)(*(int*)(*(int*)Argument + 20));
    }
}
