// Stand-in for the geometry kernel's collections (Open CASCADE 6, TCollection and its instances):
// lists (+0 first node, +4 last; a node +0 next, +4 the item), sequences (+0 first, +4 last, +8 the
// current node, +12 its index, +16 the length; a node +0 next, +4 previous, +8 the item) and maps
// (+0 first node, +4 the extent; a node +0 next, +4 the key, then the item), the kernel's
// out-of-range raise and its ASCII string (+0 the text, +4 its length).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Imitates the kernel's list, sequence and map clears by walking a single chain of nodes from +0,
/// releasing the shapes, handles or strings each node holds, freeing the node and zeroing the
/// block; sequence access walks the same chain, and a range error becomes a .NET exception.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopoDS_ListOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopTools_ListOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AIS_ListOfInteractive;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct AIS_ListIteratorOfListOfInteractive;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TCollection_BaseSequence;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct Message_SequenceOfProgressScale;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct IntCurveSurface_SequenceOfPnt;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct IntCurveSurface_SequenceOfSeg;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TColStd_SequenceOfInteger;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TColStd_SequenceOfReal;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TColStd_SequenceOfTransient;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TColgp_SequenceOfPnt;
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TopTools_SequenceOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopTools_MapOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopTools_DataMapOfShapeListOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopTools_IndexedDataMapOfShapeShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TopTools_IndexedDataMapOfShapeListOfShape;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Storage_MapOfCallBack;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PTColStd_TransientPersistentMap;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Poly_Array1OfTriangle;
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Poly_Triangle;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TCollection_AsciiString;
internal struct Message_ProgressScale;

internal partial class Module1
{
    /// <summary>
    /// Frees every node of the collection (each node's next at +0, the first at +0 of the
    /// collection), after releaseNode has released what the node holds, and leaves the collection
    /// of that size empty.
    /// </summary>
    private static unsafe void ReleaseNodes(void* collection, int size, Action<int> releaseNode)
    {
        for (int node = *(int*)collection; node != 0;)
        {
            int next = *(int*)node;
            releaseNode?.Invoke(node);
            free(node);
            node = next;
        }
        new Span<byte>(collection, size).Clear();
    }

    internal static unsafe void TopoDSListOfShapeClear(TopoDS_ListOfShape* Argument)
    {
        ReleaseNodes(Argument, sizeof(TopoDS_ListOfShape), node => DestroyTopoDSShape((TopoDS_Shape*)(node + 4)));
    }

    internal static unsafe void TopToolsListOfShapeClear(TopTools_ListOfShape* Argument)
    {
        TopoDSListOfShapeClear((TopoDS_ListOfShape*)Argument);
    }

    internal static unsafe void AISListOfInteractiveClear(AIS_ListOfInteractive* Argument)
    {
        ReleaseNodes(Argument, sizeof(AIS_ListOfInteractive), node => ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)(node + 4)));
    }

    internal static unsafe int TCollectionBaseSequenceLength(TCollection_BaseSequence* Argument)
    {
        return *(int*)((nint)Argument + 16);
    }

    internal static unsafe Message_ProgressScale* SequenceOfProgressScaleChangeValue(Message_SequenceOfProgressScale* Argument, int Index)
    {
        if (Index < 1 || Index > TCollectionBaseSequenceLength((TCollection_BaseSequence*)Argument))
        {
            StandardOutOfRangeRaise(0);
        }
        // Always walks from the first node and neither reads nor updates the current node and
        // index at +8 and +12, which the kernel's sequence uses as its starting point and keeps up
        // to date.
        int node = *(int*)Argument;
        for (int i = 1; i < Index; i++)
        {
            node = *(int*)node;
        }
        return (Message_ProgressScale*)(node + 8);
    }

    internal static unsafe void IntCurveSurfaceSequenceOfPntClear(IntCurveSurface_SequenceOfPnt* Argument)
    {
        ReleaseNodes(Argument, sizeof(IntCurveSurface_SequenceOfPnt), null);
    }

    internal static unsafe void IntCurveSurfaceSequenceOfSegClear(IntCurveSurface_SequenceOfSeg* Argument)
    {
        ReleaseNodes(Argument, sizeof(IntCurveSurface_SequenceOfSeg), null);
    }

    internal static unsafe void TColStdSequenceOfIntegerClear(TColStd_SequenceOfInteger* Argument)
    {
        ReleaseNodes(Argument, sizeof(TColStd_SequenceOfInteger), null);
    }

    internal static unsafe void TColStdSequenceOfRealClear(TColStd_SequenceOfReal* Argument)
    {
        ReleaseNodes(Argument, sizeof(TColStd_SequenceOfReal), null);
    }

    internal static unsafe void TColgpSequenceOfPntClear(TColgp_SequenceOfPnt* Argument)
    {
        ReleaseNodes(Argument, sizeof(TColgp_SequenceOfPnt), null);
    }

    internal static unsafe void TColStdSequenceOfTransientClear(TColStd_SequenceOfTransient* Argument)
    {
        ReleaseNodes(Argument, sizeof(TColStd_SequenceOfTransient), node => ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)(node + 8)));
    }

    internal static unsafe void TopToolsSequenceOfShapeClear(TopTools_SequenceOfShape* Argument)
    {
        ReleaseNodes(Argument, sizeof(TopTools_SequenceOfShape), node => DestroyTopoDSShape((TopoDS_Shape*)(node + 8)));
    }

    internal static unsafe void TopToolsDataMapOfShapeListOfShapeClear(TopTools_DataMapOfShapeListOfShape* Argument)
    {
        TopToolsIndexedDataMapOfShapeListOfShapeClear((TopTools_IndexedDataMapOfShapeListOfShape*)Argument);
    }

    internal static unsafe void TopToolsIndexedDataMapOfShapeShapeClear(TopTools_IndexedDataMapOfShapeShape* Argument)
    {
        ReleaseNodes(Argument, sizeof(TopTools_IndexedDataMapOfShapeShape), node =>
        {
            DestroyTopoDSShape((TopoDS_Shape*)(node + 4));
            DestroyTopoDSShape((TopoDS_Shape*)(node + 16));
        });
    }

    internal static unsafe void TopToolsIndexedDataMapOfShapeListOfShapeClear(TopTools_IndexedDataMapOfShapeListOfShape* Argument)
    {
        ReleaseNodes(Argument, sizeof(TopTools_IndexedDataMapOfShapeListOfShape), node =>
        {
            DestroyTopoDSShape((TopoDS_Shape*)(node + 4));
            TopToolsListOfShapeClear((TopTools_ListOfShape*)(node + 16));
        });
    }

    /// <summary>
    /// TopToolsMapOfShapeClear, StorageMapOfCallBackClear and PTColStdTransientPersistentMapClear
    /// empty the map and leave its own block, which the callers own, whatever the flag.
    /// </summary>
    internal static unsafe void TopToolsMapOfShapeClear(TopTools_MapOfShape* Argument, uint flags)
    {
        ReleaseNodes(Argument, sizeof(TopTools_MapOfShape), node => DestroyTopoDSShape((TopoDS_Shape*)(node + 4)));
    }

    internal static unsafe void StorageMapOfCallBackClear(Storage_MapOfCallBack* Argument, uint flags)
    {
        ReleaseNodes(Argument, sizeof(Storage_MapOfCallBack), node =>
        {
            DestroyTCollectionAsciiString((TCollection_AsciiString*)(node + 4));
            ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)(node + 12));
        });
    }

    internal static unsafe void PTColStdTransientPersistentMapClear(PTColStd_TransientPersistentMap* Argument, uint flags)
    {
        ReleaseNodes(Argument, sizeof(PTColStd_TransientPersistentMap), node =>
        {
            ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)(node + 4));
            ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)(node + 8));
        });
    }

    /// <summary>The kernel's Standard_OutOfRange raise.</summary>
    internal static void StandardOutOfRangeRaise(int message)
    {
        // Ignores the message and throws a .NET IndexOutOfRangeException, where the kernel raises
        // its own Standard_OutOfRange exception.
        throw new IndexOutOfRangeException();
    }

    internal static unsafe void DestroyTCollectionAsciiString(TCollection_AsciiString* Argument)
    {
        free(*(int*)Argument);
        *(int*)Argument = 0;
        *(int*)((nint)Argument + 4) = 0;
    }
}
