/*
 * Drives the viewer and kernel functions through raw native blocks: each test allocates with
 * malloc, writes fields at the offsets the layout comments give, calls Module1 and reads the
 * results back by offset. The int at +4 of a transient is its reference count, so most checks
 * compare counts. Some assertions expect malloc to hand back the block freed last.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using static Module1;

// The current viewer and the native heap are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ViewerTests
{
    /// <summary>
    /// Sends the command as pinned, NUL-terminated UTF-8 and returns RunCommand's status.
    /// </summary>
    private static int Run(OCCViewer* viewer, string command, std.basic_string* errmsg)
    {
        fixed (byte* text = Encoding.UTF8.GetBytes(command + "\0"))
        {
            return RunCommand(viewer, (sbyte*)text, errmsg);
        }
    }

    private static int Count(int transient) => *(int*)(transient + 4);

    /// <summary>A shape whose TShape (a new transient of that type) is held by the shape alone.</summary>
    private static TopoDS_Shape* NewShape(TopAbs_ShapeEnum type)
    {
        // The handle assignment below gives the TShape a count of 1; the type at +20 is what
        // TopoDSShapeShapeType reads.
        int tshape = malloc(sizeof(TopoDS_TShape));
        *(int*)(tshape + 20) = (int)type;
        var shape = (TopoDS_Shape*)malloc(sizeof(TopoDS_Shape));
        AssignTopoDSTShape((Handle_TopoDS_TShape*)shape, (TopoDS_TShape*)tshape);
        return shape;
    }

    /// <summary>
    /// A std::map with the keys 10, 20 and 30: the root 20, its left 10 and its right 30; the leaves'
    /// links point at the head. isnil is the offset of the nodes' isnil byte.
    /// </summary>
    private static int NewMap(int isnil, out int[] nodes)
    {
        int map = malloc(sizeof(std.ShapeMap)), head = malloc(sizeof(std.ShapeMap._Node));
        nodes = new[] { malloc(sizeof(std.ShapeMap._Node)), malloc(sizeof(std.ShapeMap._Node)), malloc(sizeof(std.ShapeMap._Node)) };
        *(int*)(map + 24) = head;
        *(int*)(map + 28) = 3;
        *(sbyte*)(head + isnil) = 1;
        *(int*)head = nodes[0];
        *(int*)(head + 4) = nodes[1];
        *(int*)(head + 8) = nodes[2];
        // Every node first gets the head as both children and nodes[1] as parent, with keys 10, 20
        // and 30; the root then gets the head as parent and the other two as children, so climbing
        // from 30 ends at the head.
        for (int i = 0; i < 3; i++)
        {
            *(int*)nodes[i] = *(int*)(nodes[i] + 8) = head;
            *(int*)(nodes[i] + 4) = nodes[1];
            *(int*)(nodes[i] + 12) = 10 * (i + 1);
        }
        *(int*)(nodes[1] + 4) = head;
        *(int*)nodes[1] = nodes[0];
        *(int*)(nodes[1] + 8) = nodes[2];
        return map;
    }

    [Fact]
    public void ConsoleRunsTheScriptCommandsOnTheViewerThatTheStartCreates()
    {
        OCCViewer* viewer = CreateViewer();
        // The context pointer sits at +0 of the viewer and the view pointer at +8.
        int context = *(int*)viewer, view = *(int*)((nint)viewer + 8);
        std.basic_string errmsg = default;

        Assert.Equal(0, Run(viewer, "raise 'wrong' unless debug2 == 123", &errmsg));
        Assert.Equal(0, Run(viewer, "update", &errmsg));
        Assert.Equal(0, Run(viewer, "redraw", &errmsg));
        Assert.Equal(0, Run(viewer, "reset", &errmsg));
        // Each command bumped one counter once: context updates at +12, view redraws at +8 and
        // view resets at +12.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { *(int*)(context + 12), *(int*)(view + 8), *(int*)(view + 12) });

        // An unknown name fails, errmsg names the Ruby NoMethodError, and the next command still
        // succeeds.
        Assert.NotEqual(0, Run(viewer, "nosuch", &errmsg));
        Assert.Contains("NoMethodError", Marshal.PtrToStringUTF8(*(int*)&errmsg, *(int*)((nint)(&errmsg) + 4)));
        Assert.Equal(0, Run(viewer, "update", &errmsg));
        // A raise returns 1; errmsg is read by its stored length, so the embedded NUL survives
        // ahead of the appended class name.
        Assert.Equal(1, Run(viewer, "raise \"a\\0b\"", &errmsg));
        Assert.Equal("a\0b (RuntimeError)", Marshal.PtrToStringUTF8(*(int*)&errmsg, *(int*)((nint)(&errmsg) + 4)));
        // The last script raises, and so fails, if the string-building and raising runs left more
        // live strings after a full collection than there were before.
        Run(viewer, "GC.start; $strings = ObjectSpace.count_objects[:T_STRING]", &errmsg);
        Run(viewer, "'kept' * 2", &errmsg);
        Run(viewer, "raise 'kept'", &errmsg);
        Assert.Equal(0, Run(viewer, "GC.start; raise 'kept' if ObjectSpace.count_objects[:T_STRING] > $strings", &errmsg));

        // A block that CreateViewer did not return gives -1, as does a viewer after
        // FreeInterpreter.
        Assert.Equal(-1, Run((OCCViewer*)malloc(sizeof(OCCViewer)), "update", &errmsg));
        Assert.True(FreeInterpreter(viewer));
        Assert.Equal(-1, Run(viewer, "update", &errmsg));
    }

    [Fact]
    public void RedisplayCountsOnTheContextOfTheViewerWhoseScriptRan()
    {
        OCCViewer* viewer = CreateViewer();
        std.basic_string errmsg = default;
        // redisplay takes only the object's handle, so the script run here is what ties it to this
        // viewer's context, whose redisplay counter is at +8.
        Run(viewer, "debug2", &errmsg);
        var shape = (Handle_AIS_Shape*)malloc(sizeof(Handle_AIS_Shape));
        AssignStandardTransient((Handle_Standard_Transient*)shape, (Standard_Transient*)malloc(sizeof(AIS_Shape)));

        redisplay(shape);

        Assert.Equal(1, *(int*)(*(int*)viewer + 8));
    }

    [Fact]
    public void HandlesCountTheirTransientAndFreeItAtZero()
    {
        int curve = malloc(16);
        var typed = (Handle_Geom_BSplineCurve*)malloc(sizeof(Handle_Geom_BSplineCurve));
        var model = (Handle_IGESData_IGESModel*)malloc(sizeof(Handle_IGESData_IGESModel));
        AssignGeomBSplineCurve(typed, (Geom_BSplineCurve*)curve);
        // Both handles now hold curve, hence the count of 2.
        AssignIGESModel(model, (Handle_IGESData_IGESModel*)typed);
        Assert.Equal(2, Count(curve));

        ReleaseGeomBSplineCurveHandle(typed);
        // Self-assignment must keep the count at 1 and the pointer in place, and a fresh 16-byte
        // block differs from curve, so curve is still allocated.
        AssignIGESModel(model, model);
        Assert.Equal(new[] { 1, curve }, new[] { Count(curve), *(int*)model });
        Assert.NotEqual(curve, malloc(16));

        ReleaseInterfaceModelHandle((Handle_Interface_InterfaceModel*)model);
        // The last release zeroes the handle and the count, and the next 16-byte malloc returns
        // curve, so it was freed.
        Assert.Equal(new[] { 0, 0 }, new[] { Count(curve), *(int*)model });
        Assert.Equal(curve, malloc(16));
    }

    [Fact]
    public void ShapesCopyTheirPartsAndKeepTheirTypeAndFlags()
    {
        TopoDS_Shape* edge = NewShape(TopAbs_ShapeEnum.TopAbs_EDGE), copy = (TopoDS_Shape*)malloc(sizeof(TopoDS_Shape));
        int tshape = *(int*)edge, item = malloc(sizeof(Standard_Transient));
        var location = (TopLoc_Location*)malloc(sizeof(TopLoc_Location));
        AssignStandardTransient((Handle_Standard_Transient*)location, (Standard_Transient*)item);
        // Setting the location gives item its second reference; the getter returns the location
        // slot, whose +0 is item.
        TopoDSShapeLocation(edge, location);
        Assert.Equal(item, *(int*)TopoDSShapeLocation(edge));
        *(int*)((nint)edge + 8) = (int)TopAbs_Orientation.TopAbs_REVERSED;

        AssignTopoDSShape(copy, edge);

        Assert.Equal(new[] { tshape, item }, new[] { *(int*)copy, *(int*)TopoDSShapeLocation(copy) });
        Assert.Equal(TopAbs_Orientation.TopAbs_REVERSED, TopoDSShapeOrientation(copy));
        // tshape is held by edge and copy (2), and item by the location handle, edge and copy (3).
        Assert.Equal(new[] { 2, 3 }, new[] { Count(tshape), Count(item) });

        var none = (TopoDS_Shape*)malloc(sizeof(TopoDS_Shape));
        ConstructTopoDSShape(none);
        // A null shape gives 0 even against FACE; the edge gives 1 against FACE and 0 against
        // EDGE.
        Assert.Equal(0u, TopoDS_Mismatch(none, TopAbs_ShapeEnum.TopAbs_FACE));
        Assert.Equal(1u, TopoDS_Mismatch(edge, TopAbs_ShapeEnum.TopAbs_FACE));
        Assert.Equal(0u, TopoDS_Mismatch(edge, TopAbs_ShapeEnum.TopAbs_EDGE));

        *(int*)(tshape + 16) = 0x14;
        // Orientable with 1 sets bit 0x08 (0x14 becomes 0x1C), and with 0 clears it, leaving the
        // other bits unchanged.
        TopoDSTShapeOrientable((TopoDS_TShape*)tshape, 1u);
        Assert.Equal(0x1C, *(int*)(tshape + 16));
        TopoDSTShapeOrientable((TopoDS_TShape*)tshape, 0u);
        Assert.Equal(0x14, *(int*)(tshape + 16));
    }

    [Fact]
    public void AisShapeHoldsItsShapeAndTheListIteratorEnds()
    {
        var ais = (AIS_Shape*)malloc(sizeof(AIS_Shape));
        TopoDS_Shape* solid = NewShape(TopAbs_ShapeEnum.TopAbs_SOLID);

        AISShapeSet(ais, solid);

        // The shape is stored inside the AIS_Shape at +240, so the getter returns that address;
        // the int at +320 becomes 1.
        Assert.Equal((nint)ais + 240, (nint)AISShapeShape(ais));
        Assert.Equal(*(int*)solid, *(int*)AISShapeShape(ais));
        Assert.Equal(1, *(int*)((nint)ais + 320));
        var iterator = (AIS_ListIteratorOfListOfInteractive*)malloc(sizeof(AIS_ListIteratorOfListOfInteractive));
        Assert.Equal(0u, AISListIteratorOfListOfInteractiveMore(iterator));
        *(int*)iterator = malloc(8);
        // More reports 1 once the iterator's node pointer at +0 is set.
        Assert.Equal(1u, AISListIteratorOfListOfInteractiveMore(iterator));
    }

    [Fact]
    public void TrianglesAreReachedWithinTheirBoundsOnly()
    {
        var triangles = (Poly_Array1OfTriangle*)malloc(sizeof(Poly_Array1OfTriangle));
        int data = malloc(3 * sizeof(Poly_Triangle));
        *(int*)triangles = 1;
        *(int*)((nint)triangles + 4) = 3;
        *(int*)((nint)triangles + 8) = data - sizeof(Poly_Triangle);

        // The pointer at +8 sits one 12-byte triangle before data, so index i is at pointer + 12 *
        // i: 1 gives data and 3 gives data + 24, while 0 and 4 lie outside the bounds 1..3 at +0
        // and +4.
        Assert.Equal(data, (int)PolyArray1OfTriangleValue(triangles, 1));
        Assert.Equal(data + 24, (int)PolyArray1OfTriangleValue(triangles, 3));
        Assert.Throws<IndexOutOfRangeException>(() => PolyArray1OfTriangleValue(triangles, 0));
        Assert.Throws<IndexOutOfRangeException>(() => PolyArray1OfTriangleValue(triangles, 4));
    }

    [Fact]
    public void ProgressIndicatorGivesItsScalesByIndex()
    {
        var indicator = (Message_ProgressIndicator*)malloc(sizeof(Message_ProgressIndicator));
        int first = malloc(24), second = malloc(24);
        *(int*)first = second;
        *(int*)(second + 4) = first;
        *(int*)((nint)indicator + 16) = first;
        *(int*)((nint)indicator + 20) = second;
        *(int*)((nint)indicator + 32) = 2;

        // The scales form a sequence at +16 of the indicator, with its length at +32, and Scale(i)
        // returns +8 of the i-th node.
        Assert.Equal(2, ProgressIndicatorScaleCount(indicator));
        Assert.Equal(first + 8, (int)ProgressIndicatorScale(indicator, 1));
        Assert.Equal(second + 8, (int)ProgressIndicatorScale(indicator, 2));
        Assert.Throws<IndexOutOfRangeException>(() => ProgressIndicatorScale(indicator, 0));
        Assert.Throws<IndexOutOfRangeException>(() => ProgressIndicatorScale(indicator, 3));
    }

    [Fact]
    public void SplitShapeBindsTheEdgeToTheFaceAndTheFixerGivesItsWireData()
    {
        int split = malloc(sizeof(BRepFeat_SplitShape)), wires = malloc(sizeof(LocOpe_WiresOnShape));
        ConstructLocOpeWiresOnShapeHandle((Handle_LocOpe_WiresOnShape*)(split + 96), (LocOpe_WiresOnShape*)wires);
        TopoDS_Shape* edge = NewShape(TopAbs_ShapeEnum.TopAbs_EDGE), face = NewShape(TopAbs_ShapeEnum.TopAbs_FACE);

        BRepFeatSplitShapeAdd((BRepFeat_SplitShape*)split, (TopoDS_Edge*)edge, (TopoDS_Face*)face);

        // Add put one node in the map at +8 of the wires object, with extent 1 at +12 and copies
        // of the edge at +4 and the face at +16; the edge copy raises the edge's count to 2.
        int node = *(int*)(wires + 8);
        Assert.Equal(1, *(int*)(wires + 12));
        Assert.Equal(new[] { *(int*)edge, *(int*)face }, new[] { *(int*)(node + 4), *(int*)(node + 16) });
        Assert.Equal(2, Count(*(int*)edge));

        int fixer = malloc(sizeof(ShapeFix_Wire)), analyzer = malloc(sizeof(ShapeAnalysis_Wire));
        AssignStandardTransient((Handle_Standard_Transient*)(fixer + 60), (Standard_Transient*)analyzer);
        // WireData is 8 bytes into the analyzer held at +60 of the fixer.
        Assert.Equal(analyzer + 8, (int)ShapeFixWireWireData((ShapeFix_Wire*)fixer));
    }

    [Fact]
    public void ReleasingCollectionsEmptiesThemAndCountsTheirShapesDown()
    {
        TopoDS_Shape* shape = NewShape(TopAbs_ShapeEnum.TopAbs_FACE);
        int tshape = *(int*)shape;
        int list = malloc(sizeof(TopTools_ListOfShape)), sequence = malloc(sizeof(TopTools_SequenceOfShape)), map = malloc(sizeof(TopTools_MapOfShape));
        // A list or map node holds its shape at +4, after next; a sequence node holds it at +8,
        // after next and previous.
        int listNode = malloc(16), sequenceNode = malloc(20), mapNode = malloc(16);
        ConstructTopoDSShape((TopoDS_Shape*)(listNode + 4), shape);
        ConstructTopoDSShape((TopoDS_Shape*)(sequenceNode + 8), shape);
        ConstructTopoDSShape((TopoDS_Shape*)(mapNode + 4), shape);
        *(int*)list = *(int*)(list + 4) = listNode;
        *(int*)sequence = *(int*)(sequence + 4) = sequenceNode;
        *(int*)(sequence + 16) = 1;
        *(int*)map = mapNode;
        *(int*)(map + 4) = 1;
        Assert.Equal(4, Count(tshape));

        ReleaseListOfShape((TopTools_ListOfShape*)list);
        ReleaseSequenceOfShape((TopTools_SequenceOfShape*)sequence);
        ReleaseTopToolsMapOfShape((TopTools_MapOfShape*)map);

        // Each release destroyed its node's shape, bringing the count back to NewShape's 1, and
        // zeroed the heads and the length; the map node, freed last, is the next 16-byte block.
        Assert.Equal(1, Count(tshape));
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { *(int*)list, *(int*)sequence, *(int*)(sequence + 16), *(int*)map });
        Assert.Equal(mapNode, malloc(16));
    }

    [Fact]
    public void DestroyingBuildersReleasesWhatTheyHold()
    {
        TopoDS_Shape* shape = NewShape(TopAbs_ShapeEnum.TopAbs_SOLID);
        int wedge = malloc(sizeof(BRepPrim_Wedge)), item = malloc(sizeof(Standard_Transient));
        AssignStandardTransient((Handle_Standard_Transient*)((nint)shape + 4), (Standard_Transient*)item);
        ConstructTopoDSShape((TopoDS_Shape*)wedge, shape);
        // The copy at +0 of the wedge adds a reference to both the TShape and the location item.
        Assert.Equal(new[] { 2, 2 }, new[] { Count(*(int*)shape), Count(item) });

        DestroyBRepPrimWedge((BRepPrim_Wedge*)wedge);

        // Destroying the wedge releases that copy and zeroes its handle slot.
        Assert.Equal(new[] { 1, 1 }, new[] { Count(*(int*)shape), Count(item) });
        Assert.Equal(0, *(int*)wedge);

        // Two one-node sequences: one at +0 (first and last at +0 and +4, length at +16) and one
        // at +20 (first and last at +20 and +24, length at +36).
        int intersection = malloc(sizeof(IntCurveSurface_HInter));
        *(int*)intersection = *(int*)(intersection + 4) = malloc(40);
        *(int*)(intersection + 20) = *(int*)(intersection + 24) = malloc(80);
        *(int*)(intersection + 16) = *(int*)(intersection + 36) = 1;

        DestroyIntCurveSurfaceHInter((IntCurveSurface_HInter*)intersection);

        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { *(int*)intersection, *(int*)(intersection + 16), *(int*)(intersection + 20), *(int*)(intersection + 36) });
    }

    [Fact]
    public void StdMapFindsItsNodesAndChecksItsIterators()
    {
        var map = (std.ShapeMap*)NewMap(29, out int[] nodes);
        int head = *(int*)((nint)map + 24);
        var iterator = (std.ShapeMap.iterator*)malloc(sizeof(std.ShapeMap.iterator));
        int key = 15;

        Assert.Equal(3, size((dl*)map));
        begin(map, iterator);
        Assert.Equal(new[] { (int)map, nodes[0] }, new[] { *(int*)iterator, *(int*)((nint)iterator + 4) });
        end(map, iterator);
        Assert.Equal(head, *(int*)((nint)iterator + 4));
        // For 15, 20 is not less and is kept as the walk goes left to 10, then right to the head,
        // so the result is 20; for 35 only the head remains.
        lower_bound(map, iterator, &key);
        Assert.Equal(nodes[1], *(int*)((nint)iterator + 4));
        Assert.Equal(20, *(int*)IteratorValue(iterator));
        key = 35;
        lower_bound(map, iterator, &key);
        Assert.Equal(head, *(int*)((nint)iterator + 4));
        var range = (std.ShapeMap._Pairii*)malloc(sizeof(std.ShapeMap._Pairii));
        key = 20;
        // For 20, the lower walk keeps 20; the upper walk passes 20 as equal, keeps 30 and ends at
        // its left head, so the nodes at +4 and +12 are 20 and 30.
        equal_range(map, range, &key);
        Assert.Equal(new[] { nodes[1], nodes[2] }, new[] { *(int*)((nint)range + 4), *(int*)((nint)range + 12) });

        var planes = (std.ClipPlaneMap*)NewMap(21, out _);
        std.ClipPlaneMap.iterator* at = (std.ClipPlaneMap.iterator*)malloc(sizeof(std.ClipPlaneMap.iterator)), last = (std.ClipPlaneMap.iterator*)malloc(sizeof(std.ClipPlaneMap.iterator));
        var keys = new List<int>();
        // From 10 the right link is the head, so it climbs to 20, reached from the left; from 20
        // it goes right to 30; from 30 it climbs past 20 to the head, which ends the loop.
        for (begin(planes, at), end(planes, last); ConstIteratorNotEqual((std.ClipPlaneMap.const_iterator*)at, (std.ClipPlaneMap.const_iterator*)last); IteratorIncrement(at))
        {
            keys.Add(*(int*)IteratorValue(at));
        }
        Assert.Equal(new[] { 10, 20, 30 }, keys);
        // Stepping from the head is an invalid parameter, seen as InvalidOperationException;
        // comparing iterators of two different maps throws the same way.
        Assert.Throws<InvalidOperationException>(() => IteratorIncrement(at));
        end((std.ClipPlaneMap*)NewMap(21, out _), last);
        Assert.Throws<InvalidOperationException>(() => ConstIteratorEqual((std.ClipPlaneMap.const_iterator*)at, (std.ClipPlaneMap.const_iterator*)last));
    }
}
