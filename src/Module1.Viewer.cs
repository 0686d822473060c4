/*
 * Unsafe helpers that let managed code work on native geometry, topology, presentation and
 * container objects by reading and writing fixed byte offsets and by forwarding calls. Most typed
 * wrappers cast a derived handle or object pointer to its base type and delegate to a base routine
 * (assign, access, release, destroy or construct), so long chains end in a few shared handle
 * primitives. Shapes are handled as three parts: a TShape handle word at offset 0, a location at
 * offset 4 and an orientation int at offset 8. The accessors, setters and assignments here all
 * depend on that layout. The script callbacks update, redraw, reset and redisplay reach the viewer
 * only through the static CurrentViewer, which RunCommand sets before passing a command to the
 * interpreter. Map helpers build iterators and reach tree nodes for key-to-shape and
 * key-to-clip-plane maps.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Resolves aHandle to its object through AccessStandardTransient and assigns that raw object
    /// into Argument. Argument is returned, so calls can be chained like an assignment operator.
    /// </summary>
    internal static unsafe Handle_TopoDS_TShape* AssignTopoDSTShape(Handle_TopoDS_TShape* Argument, Handle_TopoDS_TShape* aHandle)
    {
        // The source object is fetched before the target handle is written, so passing the same
        // handle as both arguments hands its current object back to the assignment.
        AssignStandardTransient((Handle_Standard_Transient*)Argument, AccessStandardTransient((Handle_Standard_Transient*)aHandle));
        return Argument;
    }

    /// <summary>
    /// Reinterprets the TShape handle as a base transient handle and returns its object cast to a
    /// TShape. No type check is made, so the caller must know that the handle holds a TShape.
    /// </summary>
    internal static unsafe TopoDS_TShape* AccessTopoDSTShape(Handle_TopoDS_TShape* Argument)
    {
        return (TopoDS_TShape*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// AssignTopLocLocation relies on this, because it treats a whole location as one of these
    /// lists.
    /// </summary>
    internal static unsafe TopLoc_SListOfItemLocation* AssignTopLocSListOfItemLocation(TopLoc_SListOfItemLocation* Argument, TopLoc_SListOfItemLocation* Other)
    {
        return TopLocSListOfItemLocationAssign(Argument, Other);
    }

    /// <summary>
    /// Releasing the list only clears its contents through TopoDSListOfShapeClear. The list object
    /// at Argument stays where it is, and the caller keeps responsibility for it.
    /// </summary>
    internal static unsafe void ReleaseTopoDSListOfShape(TopoDS_ListOfShape* Argument)
    {
        TopoDSListOfShapeClear(Argument);
    }

    /// <summary>
    /// Sets (C nonzero) or clears (C zero) bit value 8 in the int flag word at offset 16 of the
    /// TShape, and keeps every other bit. For example, flags 0x0C with C = 0 become 0x04.
    /// </summary>
    internal static unsafe void TopoDSTShapeOrientable(TopoDS_TShape* Argument, uint C)
    {
        // Any nonzero C counts as set, so C = 1 and C = 2 both turn bit value 8 on.
        if (C != 0)
        {
            *(int*)((nint)Argument + 16) |= 8;
        }
        else
        {
            *(int*)((nint)Argument + 16) &= ~8;
        }
    }

    /// <summary>
    /// The shape is tested through its first word, the TShape handle. A shape with a location but
    /// no TShape therefore still reports as null.
    /// </summary>
    internal static unsafe uint TopoDSShapeIsNull(TopoDS_Shape* Argument)
    {
        return StandardTransientHandleIsNull((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// Only the TShape handle at offset 0 is cleared. The location at offset 4 and the orientation
    /// at offset 8 keep their old values, so a later assignment into this shape overwrites them.
    /// </summary>
    internal static unsafe void TopoDSShapeNullify(TopoDS_Shape* Argument)
    {
        StandardTransientHandleNullify((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// The location lives 4 bytes into a TopoDS_Shape, after the TShape handle; the orientation is
    /// at offset 8. TopoDSShapeLocation, AssignTopoDSShape and TopoDSShapeOrientation all depend on
    /// this layout.
    /// </summary>
    internal static unsafe TopLoc_Location* TopoDSShapeLocation(TopoDS_Shape* Argument)
    {
        // Returns an address inside the shape, not a copy, so writing through the result changes
        // the shape itself.
        return (TopLoc_Location*)((nint)Argument + 4);
    }

    /// <summary>
    /// This setter overload assigns Loc into the location slot of the shape in place. The TShape
    /// handle and the orientation are left untouched.
    /// </summary>
    internal static unsafe void TopoDSShapeLocation(TopoDS_Shape* Argument, TopLoc_Location* Loc)
    {
        AssignTopLocLocation((TopLoc_Location*)((nint)Argument + 4), Loc);
    }

    /// <summary>
    /// The location pointer is reinterpreted as its item list, so the list must begin at the
    /// location's own address. Argument is returned for chaining.
    /// </summary>
    internal static unsafe TopLoc_Location* AssignTopLocLocation(TopLoc_Location* Argument, TopLoc_Location* Arg)
    {
        AssignTopLocSListOfItemLocation((TopLoc_SListOfItemLocation*)Argument, (TopLoc_SListOfItemLocation*)Arg);
        return Argument;
    }

    internal static unsafe TopAbs_Orientation TopoDSShapeOrientation(TopoDS_Shape* Argument)
    {
        // The int at offset 8 is cast straight to the enum without a range check. A stored 1
        // yields the member whose value is 1, and a value outside the enum passes through as is.
        return (TopAbs_Orientation)(*(int*)((nint)Argument + 8));
    }

    /// <summary>
    /// A presentation is assigned as a structure: the handle and the object are both cast to their
    /// structure types before AssignGraphic3dStructure is called.
    /// </summary>
    internal static unsafe Handle_Prs3d_Presentation* AssignPrs3dPresentation(Handle_Prs3d_Presentation* Argument, Prs3d_Presentation* anItem)
    {
        AssignGraphic3dStructure((Handle_Graphic3d_Structure*)Argument, (Graphic3d_Structure*)anItem);
        return Argument;
    }

    /// <summary>
    /// Access goes through the base transient handle, so the returned pointer is whatever object
    /// the handle holds, cast to a presentation.
    /// </summary>
    internal static unsafe Prs3d_Presentation* AccessPrs3dPresentation(Handle_Prs3d_Presentation* Argument)
    {
        return (Prs3d_Presentation*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// Reads the int at offset 180 of the interactive object and returns it reinterpreted as
    /// unsigned, so a stored -1 comes back as 4294967295.
    /// </summary>
    internal static unsafe uint ckj(AIS_InteractiveObject* Argument)
    {
        return (uint)(*(int*)((nint)Argument + 180));
    }

    /// <summary>
    /// Copies ashap into the embedded shape at offset 240 with the full three-part assignment, then
    /// stores 1 in the int at offset 320. The write of 1 follows the finished copy.
    /// </summary>
    internal static unsafe void AISShapeSet(AIS_Shape* Argument, TopoDS_Shape* ashap)
    {
        // AISShapeShape reads this same offset 240, so the two methods must change together if the
        // layout moves.
        AssignTopoDSShape((TopoDS_Shape*)((nint)Argument + 240), ashap);
        *(int*)((nint)Argument + 320) = 1;
    }

    /// <summary>
    /// Copies a shape part by part: the TShape handle, then the location at offset 4, then the
    /// orientation int at offset 8. The handle and location go through their own assignment
    /// routines, while the orientation is a plain int copy. Every typed TopoDS assign here (wire,
    /// edge, solid, face) reduces to this.
    /// </summary>
    internal static unsafe TopoDS_Shape* AssignTopoDSShape(TopoDS_Shape* Argument, TopoDS_Shape* Arg)
    {
        AssignTopoDSTShape((Handle_TopoDS_TShape*)Argument, (Handle_TopoDS_TShape*)Arg);
        // Both the location offsets are 4, so source and target must share the shape layout
        // described above.
        AssignTopLocLocation((TopLoc_Location*)((nint)Argument + 4), (TopLoc_Location*)((nint)Arg + 4));
        *(int*)((nint)Argument + 8) = *(int*)((nint)Arg + 8);
        return Argument;
    }

    /// <summary>
    /// Returns the address of the embedded shape, not a copy. Changing the shape through this
    /// pointer bypasses AISShapeSet and so does not write the 1 at offset 320.
    /// </summary>
    internal static unsafe TopoDS_Shape* AISShapeShape(AIS_Shape* Argument)
    {
        return (TopoDS_Shape*)((nint)Argument + 240);
    }

    /// <summary>
    /// Geometry handles are assigned from a raw object through the shared-object base,
    /// AssignMMgtTShared. The curve and surface chains below end here.
    /// </summary>
    internal static unsafe Handle_Geom_Geometry* AssignGeomGeometry(Handle_Geom_Geometry* Argument, Geom_Geometry* anItem)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (MMgt_TShared*)anItem);
        return Argument;
    }

    /// <summary>
    /// Releasing the list of interactive objects clears it; the list object itself is not freed
    /// here.
    /// </summary>
    internal static unsafe void ReleaseAISListOfInteractive(AIS_ListOfInteractive* Argument)
    {
        AISListOfInteractiveClear(Argument);
    }

    internal static unsafe uint AISListIteratorOfListOfInteractiveMore(AIS_ListIteratorOfListOfInteractive* Argument)
    {
        // The iterator has more items while its first int word is nonzero, and the result is
        // normalised to exactly 0 or 1.
        return (uint)((*(int*)Argument) != 0 ? 1 : 0);
    }

    /// <summary>
    /// Returns 0 whenever TopoDSShapeIsNull reports a nonzero result for S; otherwise it returns 1
    /// only when TopoDSShapeShapeType(S) differs from T. So a shape with a nonzero
    /// TopoDSShapeIsNull result never yields 1, whatever T is.
    /// </summary>
    internal static unsafe uint TopoDS_Mismatch(TopoDS_Shape* S, TopAbs_ShapeEnum T)
    {
        // The null test runs first, so TopoDSShapeShapeType is never called on a shape that
        // reports null.
        return (uint)((TopoDSShapeIsNull(S) != 0) ? 0 : ((TopoDSShapeShapeType(S) != T) ? 1 : 0));
    }

    /// <summary>
    /// Default construction of a compound, solid, wire or vertex reduces to the base shape
    /// constructor at the same address. Each returns Argument for chaining.
    /// </summary>
    internal static unsafe TopoDS_Compound* ConstructTopoDSCompound(TopoDS_Compound* Argument)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument);
        return Argument;
    }

    internal static unsafe TopoDS_Solid* ConstructTopoDSSolid(TopoDS_Solid* Argument)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument);
        return Argument;
    }

    internal static unsafe TopoDS_Wire* ConstructTopoDSWire(TopoDS_Wire* Argument)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument);
        return Argument;
    }

    internal static unsafe TopoDS_Vertex* ConstructTopoDSVertex(TopoDS_Vertex* Argument)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument);
        return Argument;
    }

    /// <summary>
    /// A TCompound handle is assigned through the TShape handle assignment with the raw object
    /// pointer cast to a TShape.
    /// </summary>
    internal static unsafe Handle_TopoDS_TCompound* AssignTopoDSTCompound(Handle_TopoDS_TCompound* Argument, TopoDS_TCompound* anItem)
    {
        AssignTopoDSTShape((Handle_TopoDS_TShape*)Argument, (TopoDS_TShape*)anItem);
        return Argument;
    }

    /// <summary>
    /// Destroying a TCompound destroys it as a TShape at the same address.
    /// </summary>
    internal static unsafe void DestroyTopoDSTCompound(TopoDS_TCompound* Argument)
    {
        DestroyTopoDSTShape((TopoDS_TShape*)Argument);
    }

    /// <summary>
    /// Release goes through the TShape handle release, so the handle is treated as a TShape handle.
    /// </summary>
    internal static unsafe void ReleaseTopoDSTCompoundHandle(Handle_TopoDS_TCompound* Argument)
    {
        ReleaseTopoDSTShapeHandle((Handle_TopoDS_TShape*)Argument);
    }

    /// <summary>
    /// This overload takes a raw object and goes one level deeper than the handle overload:
    /// surface, then geometry, then AssignMMgtTShared.
    /// </summary>
    internal static unsafe Handle_Geom_Surface* AssignGeomSurface(Handle_Geom_Surface* Argument, Geom_Surface* anItem)
    {
        AssignGeomGeometry((Handle_Geom_Geometry*)Argument, (Geom_Geometry*)anItem);
        return Argument;
    }

    /// <summary>
    /// The handle-to-handle overload skips the geometry level and passes both handles straight to
    /// AssignMMgtTShared.
    /// </summary>
    internal static unsafe Handle_Geom_Surface* AssignGeomSurface(Handle_Geom_Surface* Argument, Handle_Geom_Surface* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (Handle_MMgt_TShared*)aHandle);
        return Argument;
    }

    /// <summary>
    /// The returned triangulation is the handle's object, cast without a check.
    /// </summary>
    internal static unsafe Poly_Triangulation* AccessPolyTriangulation(Handle_Poly_Triangulation* Argument)
    {
        return (Poly_Triangulation*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// Curve assignment passes through geometry to the shared base, and the bounded and B-spline
    /// curve assigns below stack on top of it.
    /// </summary>
    internal static unsafe Handle_Geom_Curve* AssignGeomCurve(Handle_Geom_Curve* Argument, Geom_Curve* anItem)
    {
        AssignGeomGeometry((Handle_Geom_Geometry*)Argument, (Geom_Geometry*)anItem);
        return Argument;
    }

    /// <summary>
    /// Progress indicator handles are assigned through the shared base with the raw object.
    /// </summary>
    internal static unsafe Handle_Message_ProgressIndicator* AssignMessageProgressIndicator(Handle_Message_ProgressIndicator* Argument, Message_ProgressIndicator* anItem)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (MMgt_TShared*)anItem);
        return Argument;
    }

    /// <summary>
    /// The handle is released through ReleaseMMgtTSharedHandle, like most handle releases in this
    /// file.
    /// </summary>
    internal static unsafe void ReleaseMessageProgressIndicatorHandle(Handle_Message_ProgressIndicator* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe Handle_Geom_BoundedCurve* AssignGeomBoundedCurve(Handle_Geom_BoundedCurve* Argument, Geom_BoundedCurve* anItem)
    {
        AssignGeomCurve((Handle_Geom_Curve*)Argument, (Geom_Curve*)anItem);
        return Argument;
    }

    /// <summary>
    /// Traced: AssignGeomBSplineCurve calls AssignGeomBoundedCurve, then AssignGeomCurve, then
    /// AssignGeomGeometry, which reaches AssignMMgtTShared as the fourth call.
    /// </summary>
    internal static unsafe Handle_Geom_BSplineCurve* AssignGeomBSplineCurve(Handle_Geom_BSplineCurve* Argument, Geom_BSplineCurve* anItem)
    {
        AssignGeomBoundedCurve((Handle_Geom_BoundedCurve*)Argument, (Geom_BoundedCurve*)anItem);
        return Argument;
    }

    internal static unsafe Handle_Geom_BoundedSurface* AssignGeomBoundedSurface(Handle_Geom_BoundedSurface* Argument, Geom_BoundedSurface* anItem)
    {
        AssignGeomSurface((Handle_Geom_Surface*)Argument, (Geom_Surface*)anItem);
        return Argument;
    }

    /// <summary>
    /// A Bezier surface is assigned through bounded surface, then surface, then geometry, and
    /// finally the shared base.
    /// </summary>
    internal static unsafe Handle_Geom_BezierSurface* AssignGeomBezierSurface(Handle_Geom_BezierSurface* Argument, Geom_BezierSurface* anItem)
    {
        AssignGeomBoundedSurface((Handle_Geom_BoundedSurface*)Argument, (Geom_BoundedSurface*)anItem);
        return Argument;
    }

    /// <summary>
    /// Unlike AssignGeomBezierSurface, this skips the surface chain and passes the object straight
    /// to AssignStandardTransient.
    /// </summary>
    internal static unsafe Handle_Geom_BezierSurface* ConstructGeomBezierSurfaceHandle(Handle_Geom_BezierSurface* Argument, Geom_BezierSurface* anItem)
    {
        AssignStandardTransient((Handle_Standard_Transient*)Argument, (Standard_Transient*)anItem);
        return Argument;
    }

    internal static unsafe Handle_Geom_BSplineSurface* AssignGeomBSplineSurface(Handle_Geom_BSplineSurface* Argument, Geom_BSplineSurface* anItem)
    {
        AssignGeomBoundedSurface((Handle_Geom_BoundedSurface*)Argument, (Geom_BoundedSurface*)anItem);
        return Argument;
    }

    /// <summary>
    /// An offset surface is assigned one level higher than the Bezier and B-spline surfaces: it
    /// goes straight to surface, with no bounded-surface step.
    /// </summary>
    internal static unsafe Handle_Geom_OffsetSurface* AssignGeomOffsetSurface(Handle_Geom_OffsetSurface* Argument, Geom_OffsetSurface* anItem)
    {
        AssignGeomSurface((Handle_Geom_Surface*)Argument, (Geom_Surface*)anItem);
        return Argument;
    }

    /// <summary>
    /// The intersection point and segment sequences, and the integer sequence below, are released
    /// by clearing them in place.
    /// </summary>
    internal static unsafe void ReleaseIntCurveSurfaceSequenceOfPnt(IntCurveSurface_SequenceOfPnt* Argument)
    {
        IntCurveSurfaceSequenceOfPntClear(Argument);
    }

    internal static unsafe void ReleaseIntCurveSurfaceSequenceOfSeg(IntCurveSurface_SequenceOfSeg* Argument)
    {
        IntCurveSurfaceSequenceOfSegClear(Argument);
    }

    internal static unsafe void ReleaseTColStdSequenceOfInteger(TColStd_SequenceOfInteger* Argument)
    {
        TColStdSequenceOfIntegerClear(Argument);
    }

    /// <summary>
    /// The shape map is released through ReleaseMapOfShape rather than a clear routine, unlike the
    /// data maps below.
    /// </summary>
    internal static unsafe void ReleaseTopToolsMapOfShape(TopTools_MapOfShape* Argument)
    {
        ReleaseMapOfShape(Argument);
    }

    /// <summary>
    /// The indexed and plain data maps of shapes are released by clearing them; the map objects
    /// remain with the caller.
    /// </summary>
    internal static unsafe void ReleaseTopToolsIndexedDataMapOfShapeShape(TopTools_IndexedDataMapOfShapeShape* Argument)
    {
        TopToolsIndexedDataMapOfShapeShapeClear(Argument);
    }

    internal static unsafe void ReleaseTopToolsIndexedDataMapOfShapeListOfShape(TopTools_IndexedDataMapOfShapeListOfShape* Argument)
    {
        TopToolsIndexedDataMapOfShapeListOfShapeClear(Argument);
    }

    internal static unsafe void ReleaseTopToolsDataMapOfShapeListOfShape(TopTools_DataMapOfShapeListOfShape* Argument)
    {
        TopToolsDataMapOfShapeListOfShapeClear(Argument);
    }

    /// <summary>
    /// Writes the tolerance directly into the double at offset 8. The value is stored as given,
    /// including zero or a negative number, and nothing else in the sewing object is updated.
    /// </summary>
    internal static unsafe void BRepBuilderAPISewingSetTolerance(BRepBuilderAPI_Sewing* Argument, double theToler)
    {
        *(double*)((nint)Argument + 8) = theToler;
    }

    /// <summary>
    /// Law functions are assigned through the shared base; the B-spline function and Law_S assigns
    /// build on this.
    /// </summary>
    internal static unsafe Handle_Law_Function* AssignLawFunction(Handle_Law_Function* Argument, Law_Function* anItem)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (MMgt_TShared*)anItem);
        return Argument;
    }

    internal static unsafe uint TopExpExplorerMore(TopExp_Explorer* Argument)
    {
        // Returns the int at offset 24 unchanged, so any nonzero value reads as more. Unlike
        // AISListIteratorOfListOfInteractiveMore, the result is not normalised to 0 or 1.
        return (uint)(*(int*)((nint)Argument + 24));
    }

    internal static unsafe void DestroyBRepClass3dSClassifier(BRepClass3d_SClassifier* Argument)
    {
        // The classifier is destroyed by destroying a face at the classifier's own address, so
        // that face must sit at offset 0.
        DestroyTopoDSFace((TopoDS_Face*)Argument);
    }

    internal static unsafe Handle_LocOpe_ProjectedWires* ConstructLocOpeProjectedWiresHandle(Handle_LocOpe_ProjectedWires* Argument)
    {
        // Builds an empty handle through the shared-base handle constructor.
        ConstructMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
        return Argument;
    }

    internal static unsafe Handle_LocOpe_WiresOnShape* ConstructLocOpeWiresOnShapeHandle(Handle_LocOpe_WiresOnShape* Argument)
    {
        // The default WiresOnShape handle is built as a ProjectedWires handle at the same address.
        ConstructLocOpeProjectedWiresHandle((Handle_LocOpe_ProjectedWires*)Argument);
        return Argument;
    }

    internal static unsafe Handle_LocOpe_WiresOnShape* ConstructLocOpeWiresOnShapeHandle(Handle_LocOpe_WiresOnShape* Argument, LocOpe_WiresOnShape* anItem)
    {
        // This overload binds the object through AssignStandardTransient, not through the
        // shared-base assignment used elsewhere.
        AssignStandardTransient((Handle_Standard_Transient*)Argument, (Standard_Transient*)anItem);
        return Argument;
    }

    internal static unsafe LocOpe_WiresOnShape* AccessLocOpeWiresOnShape(Handle_LocOpe_WiresOnShape* Argument)
    {
        return (LocOpe_WiresOnShape*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    internal static unsafe void ReleaseLocOpeWiresOnShapeHandle(Handle_LocOpe_WiresOnShape* Argument)
    {
        // Release goes through the ProjectedWires handle release, matching the default
        // constructor's path.
        ReleaseLocOpeProjectedWiresHandle((Handle_LocOpe_ProjectedWires*)Argument);
    }

    internal static unsafe void BRepFeatSplitShapeAdd(BRepFeat_SplitShape* Argument, TopoDS_Edge* E, TopoDS_Face* F)
    {
        // The split-shape object keeps a WiresOnShape handle at offset 96. That handle is resolved
        // to its object first, and then the edge and the face are bound on it in the order E, F.
        LocOpeWiresOnShapeBind(AccessLocOpeWiresOnShape((Handle_LocOpe_WiresOnShape*)((nint)Argument + 96)), E, F);
    }

    internal static unsafe void ReleaseTColStdSequenceOfReal(TColStd_SequenceOfReal* Argument)
    {
        TColStdSequenceOfRealClear(Argument);
    }

    internal static unsafe void ReleaseTColgpSequenceOfPnt(TColgp_SequenceOfPnt* Argument)
    {
        // The point and real sequences are released by clearing them in place.
        TColgpSequenceOfPntClear(Argument);
    }

    internal static unsafe uint GCPntsUniformDeflectionIsDone(GCPnts_UniformDeflection* Argument)
    {
        // The done flag is the first int word, returned as unsigned without normalising it.
        return (uint)(*(int*)Argument);
    }

    internal static unsafe int PolyArray1OfTriangleLower(Poly_Array1OfTriangle* Argument)
    {
        // The lower bound is at offset 0 and the upper at offset 4. For an array over 1 to 5 these
        // return 1 and 5, and PolyArray1OfTriangleValue then accepts indices 1 through 5.
        return *(int*)Argument;
    }

    internal static unsafe int PolyArray1OfTriangleUpper(Poly_Array1OfTriangle* Argument)
    {
        return *(int*)((nint)Argument + 4);
    }

    /// <summary>
    /// Bounds are inclusive: Index must lie in [lower, upper], read from offsets 0 and 4. Out of
    /// range, StandardOutOfRangeRaise(0) is called before the address is computed. Each triangle is
    /// 12 bytes, so with data at D, index 3 gives D + 36. The base held at offset 8 is used
    /// unshifted by the lower bound.
    /// </summary>
    internal static unsafe Poly_Triangle* PolyArray1OfTriangleValue(Poly_Array1OfTriangle* Argument, int Index)
    {
        if (Index < *(int*)Argument || Index > *(int*)((nint)Argument + 4))
        {
            // The raise happens before the address is built, so an out-of-range index never
            // reaches the pointer arithmetic below.
            StandardOutOfRangeRaise(0);
        }
        return (Poly_Triangle*)(*(int*)((nint)Argument + 8) + Index * sizeof(Poly_Triangle));
    }

    internal static unsafe void ReleaseTopToolsHSequenceOfShapeHandle(Handle_TopTools_HSequenceOfShape* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void DestroyTopoDSCompound(TopoDS_Compound* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    /// <summary>
    /// The returned analyzer is the handle's object, cast without a check.
    /// </summary>
    internal static unsafe ShapeAnalysis_Wire* AccessShapeAnalysisWire(Handle_ShapeAnalysis_Wire* Argument)
    {
        return (ShapeAnalysis_Wire*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    internal static unsafe void ReleaseShapeBuildReShapeHandle(Handle_ShapeBuild_ReShape* Argument)
    {
        // A ShapeBuild ReShape handle is released as its BRepTools ReShape base handle.
        ReleaseBRepToolsReShapeHandle((Handle_BRepTools_ReShape*)Argument);
    }

    internal static unsafe void ReleaseShapeExtendBasicMsgRegistratorHandle(Handle_ShapeExtend_BasicMsgRegistrator* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe Handle_ShapeExtend_WireData* AssignShapeExtendWireData(Handle_ShapeExtend_WireData* Argument, ShapeExtend_WireData* anItem)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (MMgt_TShared*)anItem);
        return Argument;
    }

    internal static unsafe ShapeExtend_WireData* AccessShapeExtendWireData(Handle_ShapeExtend_WireData* Argument)
    {
        return (ShapeExtend_WireData*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// Returns the address of the wire-data handle at offset 8 of the analyzer, not the object it
    /// holds.
    /// </summary>
    internal static unsafe Handle_ShapeExtend_WireData* ShapeAnalysisWireWireData(ShapeAnalysis_Wire* Argument)
    {
        return (Handle_ShapeExtend_WireData*)((nint)Argument + 8);
    }

    internal static unsafe Handle_ShapeExtend_WireData* ShapeFixWireWireData(ShapeFix_Wire* Argument)
    {
        // Two hops: the fixer's analyzer handle at offset 60 is resolved to the analyzer object,
        // and then the address of that analyzer's wire-data handle is returned. The result points
        // into the analyzer, not into the fixer.
        return ShapeAnalysisWireWireData(AccessShapeAnalysisWire((Handle_ShapeAnalysis_Wire*)((nint)Argument + 60)));
    }

    internal static unsafe void ReleaseShapeFixEdgeHandle(Handle_ShapeFix_Edge* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe Handle_Law_BSpFunc* AssignLawBSpFunc(Handle_Law_BSpFunc* Argument, Law_BSpFunc* anItem)
    {
        // B-spline law functions are assigned through Law_Function, and AssignLawS adds one more
        // level on top.
        AssignLawFunction((Handle_Law_Function*)Argument, (Law_Function*)anItem);
        return Argument;
    }

    internal static unsafe Handle_Law_S* AssignLawS(Handle_Law_S* Argument, Law_S* anItem)
    {
        AssignLawBSpFunc((Handle_Law_BSpFunc*)Argument, (Law_BSpFunc*)anItem);
        return Argument;
    }

    internal static unsafe Law_S* AccessLawS(Handle_Law_S* Argument)
    {
        // The returned Law_S is the handle's object, cast without a check.
        return (Law_S*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    /// <summary>
    /// Text aspects are assigned through the shared base, accessed through the transient base and
    /// released through the shared base.
    /// </summary>
    internal static unsafe Handle_Graphic3d_AspectText3d* AssignGraphic3dAspectText3d(Handle_Graphic3d_AspectText3d* Argument, Graphic3d_AspectText3d* anItem)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)Argument, (MMgt_TShared*)anItem);
        return Argument;
    }

    internal static unsafe Graphic3d_AspectText3d* AccessGraphic3dAspectText3d(Handle_Graphic3d_AspectText3d* Argument)
    {
        return (Graphic3d_AspectText3d*)StandardTransientHandleControlAccess((Handle_Standard_Transient*)Argument);
    }

    internal static unsafe void ReleaseGraphic3dAspectText3dHandle(Handle_Graphic3d_AspectText3d* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    /// <summary>
    /// Frees the interpreter pointer at offset 80 only when it is nonzero, and always reports
    /// success. The field is cleared afterwards, so RunCommand then finds no interpreter and a second
    /// call frees nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FreeInterpreter(OCCViewer* Argument)
    {
        if (*(int*)((nint)Argument + 80) != 0)
        {
            free(*(int*)((nint)Argument + 80));
            *(int*)((nint)Argument + 80) = 0;
        }
        return true;
    }

    /// <summary>
    /// Returns -1 when no interpreter exists at offset 80. Otherwise it records the viewer in the
    /// global CurrentViewer before running the command, because the script callbacks (update,
    /// redraw, reset, redisplay) reach the viewer only through CurrentViewer.
    /// </summary>
    internal static unsafe int RunCommand(OCCViewer* Argument, sbyte* command, std.basic_string* errmsg)
    {
        if (*(int*)((nint)Argument + 80) == 0)
        {
            return -1;
        }
        // CurrentViewer is not cleared after the command returns, so callbacks that run later
        // still reach this viewer until another RunCommand replaces it.
        CurrentViewer = Argument;
        if (CurrentViewer == null)
        {
            return -1;
        }
        // The interpreter pointer at offset 80, the command and errmsg are passed on, and the
        // interpreter's result is returned unchanged.
        return RunInInterpreter(*(int*)((nint)Argument + 80), command, errmsg);
    }

    internal static unsafe void DestroyPair(std.ShapePair* Argument)
    {
        // Only the shape half at offset 4 is destroyed; the int key at offset 0 needs no release.
        // The map value_type overload below does the same.
        DestroyTopoDSShape((TopoDS_Shape*)((nint)Argument + 4));
    }

    internal static unsafe void DestroyPair(std.ShapeMap.value_type* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)((nint)Argument + 4));
    }

    internal static unsafe void ReleaseAISShapeHandle(Handle_AIS_Shape* Argument)
    {
        // An AIS shape handle is released as an interactive object handle.
        ReleaseAISInteractiveObjectHandle((Handle_AIS_InteractiveObject*)Argument);
    }

    /// <summary>
    /// Redisplays through the interactive context held by the current viewer; the trailing 1 and 0
    /// are passed through unchanged. It needs CurrentViewer to have been set by RunCommand.
    /// </summary>
    internal static unsafe void redisplay(Handle_AIS_Shape* hashape)
    {
        // The cast treats the viewer's first field as the interactive context handle, so the
        // context must sit at offset 0 of the viewer; update relies on the same placement.
        AISInteractiveContextRedisplay(AccessAISInteractiveContext((Handle_AIS_InteractiveContext*)CurrentViewer), (Handle_AIS_InteractiveObject*)hashape, 1u, 0u);
    }

    /// <summary>
    /// Script command: refreshes through the interactive context and returns mrb_nil_value() to the
    /// script.
    /// </summary>
    internal static unsafe mrb_value update(mrb_state* mrb, mrb_value self)
    {
        // The mrb and self arguments are ignored; only CurrentViewer decides which context is
        // refreshed.
        AISInteractiveContextUpdateCurrentViewer(AccessAISInteractiveContext((Handle_AIS_InteractiveContext*)CurrentViewer));
        return mrb_nil_value();
    }

    /// <summary>
    /// The view handle is at offset 8 of the viewer. This redraws it and returns mrb_nil_value() to the
    /// script.
    /// </summary>
    internal static unsafe mrb_value redraw(mrb_state* mrb, mrb_value self)
    {
        // As with update, the script arguments play no part in this call.
        V3dViewRedraw(AccessV3dView((Handle_V3d_View*)((nint)CurrentViewer + 8)));
        return mrb_nil_value();
    }

    internal static unsafe void ReleaseGraphic3dClipPlaneHandle(Handle_Graphic3d_ClipPlane* Argument)
    {
        // Clip plane handles are released through the base transient release directly, not through
        // the shared-base release.
        ReleaseStandardTransientHandle((Handle_Standard_Transient*)Argument);
    }

    internal static unsafe void DestroyGraphic3dMaterialAspect(Graphic3d_MaterialAspect* Argument)
    {
        // Only the string at offset 104 of the material aspect is destroyed; nothing else in it is
        // touched here.
        DestroyTCollectionAsciiString((TCollection_AsciiString*)((nint)Argument + 104));
    }

    internal static unsafe void DestroyPair(std.ClipPlanePair* Argument)
    {
        // The clip plane pair and the clip plane map value release their handle at offset 4,
        // matching where ConstructPair put it.
        ReleaseGraphic3dClipPlaneHandle((Handle_Graphic3d_ClipPlane*)((nint)Argument + 4));
    }

    internal static unsafe void DestroyPair(std.ClipPlaneMap.value_type* Argument)
    {
        ReleaseGraphic3dClipPlaneHandle((Handle_Graphic3d_ClipPlane*)((nint)Argument + 4));
    }

    /// <summary>
    /// Resets the current viewer's view, passing 1 as the flag, and returns mrb_nil_value() to the
    /// script.
    /// </summary>
    internal static unsafe mrb_value reset(mrb_state* mrb, mrb_value self)
    {
        // Uses the same view handle at offset 8 as redraw, so both depend on that viewer layout.
        V3dViewReset(AccessV3dView((Handle_V3d_View*)((nint)CurrentViewer + 8)), 1u);
        return mrb_nil_value();
    }

    internal static unsafe void ReleaseVisual3dViewManagerHandle(Handle_Visual3d_ViewManager* Argument)
    {
        // A view manager handle is released as a structure manager handle.
        ReleaseGraphic3dStructureManagerHandle((Handle_Graphic3d_StructureManager*)Argument);
    }

    internal static unsafe void ReleaseGraphic3dGroupHandle(Handle_Graphic3d_Group* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    [SpecialName]
    internal static unsafe TopoDS_Vertex* ConstructTopoDSVertex(TopoDS_Vertex* Argument, TopoDS_Vertex* Arg)
    {
        // Copy-constructs the base shape from Arg into Argument. The edge, face, shell and solid
        // copy constructors below do the same.
        ConstructTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void DestroyBRepLibMakeVertex(BRepLib_MakeVertex* Argument)
    {
        // The vertex, face and shell makers are all destroyed through the BRepLib MakeShape base.
        DestroyBRepLibMakeShape((BRepLib_MakeShape*)Argument);
    }

    internal static unsafe void ReleaseTColgpHArray1OfPntHandle(Handle_TColgp_HArray1OfPnt* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseTColStdHArray1OfBooleanHandle(Handle_TColStd_HArray1OfBoolean* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseGeomBSplineCurveHandle(Handle_Geom_BSplineCurve* Argument)
    {
        ReleaseGeomBoundedCurveHandle((Handle_Geom_BoundedCurve*)Argument);
    }

    [SpecialName]
    internal static unsafe TopoDS_Edge* ConstructTopoDSEdge(TopoDS_Edge* Argument, TopoDS_Edge* Arg)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void ReleaseTColgpHArray1OfVecHandle(Handle_TColgp_HArray1OfVec* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseTColStdHArray1OfRealHandle(Handle_TColStd_HArray1OfReal* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void DestroyBRepPrimWedge(BRepPrim_Wedge* Argument)
    {
        // The wedge is destroyed through its GWedge base, while the sphere, cylinder, cone and
        // torus below all go through the revolution base.
        DestroyBRepPrimGWedge((BRepPrim_GWedge*)Argument);
    }

    internal static unsafe void DestroyBRepPrimAPIMakeOneAxis(BRepPrimAPI_MakeOneAxis* Argument)
    {
        // The one-axis and sweep makers are destroyed as builder MakeShape objects.
        DestroyBRepBuilderAPIMakeShape((BRepBuilderAPI_MakeShape*)Argument);
    }

    internal static unsafe void DestroyBRepPrimSphere(BRepPrim_Sphere* Argument)
    {
        DestroyBRepPrimRevolution((BRepPrim_Revolution*)Argument);
    }

    internal static unsafe void ReleaseGeom2dCurveHandle(Handle_Geom2d_Curve* Argument)
    {
        // A 2D curve handle is released through the 2D geometry handle release.
        ReleaseGeom2dGeometryHandle((Handle_Geom2d_Geometry*)Argument);
    }

    internal static unsafe void DestroyBRepPrimCylinder(BRepPrim_Cylinder* Argument)
    {
        DestroyBRepPrimRevolution((BRepPrim_Revolution*)Argument);
    }

    internal static unsafe void DestroyBRepPrimCone(BRepPrim_Cone* Argument)
    {
        DestroyBRepPrimRevolution((BRepPrim_Revolution*)Argument);
    }

    internal static unsafe void DestroyBRepPrimTorus(BRepPrim_Torus* Argument)
    {
        DestroyBRepPrimRevolution((BRepPrim_Revolution*)Argument);
    }

    internal static unsafe void DestroyBRepLibMakeFace(BRepLib_MakeFace* Argument)
    {
        DestroyBRepLibMakeShape((BRepLib_MakeShape*)Argument);
    }

    internal static unsafe TopoDS_Wire* AssignTopoDSWire(TopoDS_Wire* Argument, TopoDS_Wire* Arg)
    {
        // Wire, edge, solid and face assignment each copy all three parts of the shape through
        // AssignTopoDSShape.
        AssignTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void DestroyBRepPrimAPIMakeSweep(BRepPrimAPI_MakeSweep* Argument)
    {
        DestroyBRepBuilderAPIMakeShape((BRepBuilderAPI_MakeShape*)Argument);
    }

    internal static unsafe void ReleaseBRepFillLocationLawHandle(Handle_BRepFill_LocationLaw* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseTopToolsHArray2OfShapeHandle(Handle_TopTools_HArray2OfShape* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseLawSHandle(Handle_Law_S* Argument)
    {
        ReleaseLawBSpFuncHandle((Handle_Law_BSpFunc*)Argument);
    }

    internal static unsafe void ReleaseBRepFillPipeShellHandle(Handle_BRepFill_PipeShell* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseBRepAdaptorHArray1OfCurveHandle(Handle_BRepAdaptor_HArray1OfCurve* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseShapeExtendWireDataHandle(Handle_ShapeExtend_WireData* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseGeomBezierSurfaceHandle(Handle_Geom_BezierSurface* Argument)
    {
        ReleaseGeomBoundedSurfaceHandle((Handle_Geom_BoundedSurface*)Argument);
    }

    [SpecialName]
    internal static unsafe TopoDS_Face* ConstructTopoDSFace(TopoDS_Face* Argument, TopoDS_Face* Arg)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void ReleaseGeomBSplineSurfaceHandle(Handle_Geom_BSplineSurface* Argument)
    {
        ReleaseGeomBoundedSurfaceHandle((Handle_Geom_BoundedSurface*)Argument);
    }

    [SpecialName]
    internal static unsafe TopoDS_Shell* ConstructTopoDSShell(TopoDS_Shell* Argument, TopoDS_Shell* Arg)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void DestroyBRepLibMakeShell(BRepLib_MakeShell* Argument)
    {
        DestroyBRepLibMakeShape((BRepLib_MakeShape*)Argument);
    }

    internal static unsafe void ReleaseGeomOffsetSurfaceHandle(Handle_Geom_OffsetSurface* Argument)
    {
        ReleaseGeomSurfaceHandle((Handle_Geom_Surface*)Argument);
    }

    internal static unsafe void DestroyBRepSweepPrism(BRepSweep_Prism* Argument)
    {
        // A prism is destroyed as a translation sweep.
        DestroyBRepSweepTranslation((BRepSweep_Translation*)Argument);
    }

    internal static unsafe void ReleaseAdaptor3dHCurveOnSurfaceHandle(Handle_Adaptor3d_HCurveOnSurface* Argument)
    {
        // A curve-on-surface adaptor handle is released as a plain curve adaptor handle.
        ReleaseAdaptor3dHCurveHandle((Handle_Adaptor3d_HCurve*)Argument);
    }

    internal static unsafe void DestroyBRepBuilderAPICopy(BRepBuilderAPI_Copy* Argument)
    {
        // The copy builder is destroyed through ModifyShape.
        DestroyBRepBuilderAPIModifyShape((BRepBuilderAPI_ModifyShape*)Argument);
    }

    internal static unsafe void ReleaseBRepToolsModificationHandle(Handle_BRepTools_Modification* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe TopoDS_Edge* AssignTopoDSEdge(TopoDS_Edge* Argument, TopoDS_Edge* Arg)
    {
        AssignTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void DestroyTopoDSSolid(TopoDS_Solid* Argument)
    {
        DestroyTopoDSShape((TopoDS_Shape*)Argument);
    }

    internal static unsafe TopoDS_Solid* AssignTopoDSSolid(TopoDS_Solid* Argument, TopoDS_Solid* Arg)
    {
        AssignTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe TopoDS_Face* AssignTopoDSFace(TopoDS_Face* Argument, TopoDS_Face* Arg)
    {
        AssignTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void ReleasePolyTriangulationHandle(Handle_Poly_Triangulation* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void DestroyBRepAlgoAPICommon(BRepAlgoAPI_Common* Argument)
    {
        // The common operation is destroyed through the boolean operation base.
        DestroyBRepAlgoAPIBooleanOperation((BRepAlgoAPI_BooleanOperation*)Argument);
    }

    internal static unsafe void DestroyIntCurveSurfaceHInter(IntCurveSurface_HInter* Argument)
    {
        // The H intersector is destroyed as an intersection.
        DestroyIntCurveSurfaceIntersection((IntCurveSurface_Intersection*)Argument);
    }

    [SpecialName]
    internal static unsafe TopoDS_Solid* ConstructTopoDSSolid(TopoDS_Solid* Argument, TopoDS_Solid* Arg)
    {
        ConstructTopoDSShape((TopoDS_Shape*)Argument, (TopoDS_Shape*)Arg);
        return Argument;
    }

    internal static unsafe void ReleaseTransferFinderProcessHandle(Handle_Transfer_FinderProcess* Argument)
    {
        // The finder process handle is released through its ProcessForFinder base handle; the IGES
        // model and protocol handles below follow the same pattern with their interface bases.
        ReleaseTransferProcessForFinderHandle((Handle_Transfer_ProcessForFinder*)Argument);
    }

    internal static unsafe void ReleaseIGESModelHandle(Handle_IGESData_IGESModel* Argument)
    {
        ReleaseInterfaceModelHandle((Handle_Interface_InterfaceModel*)Argument);
    }

    internal static unsafe void ReleaseIGESDataProtocolHandle(Handle_IGESData_Protocol* Argument)
    {
        ReleaseInterfaceProtocolHandle((Handle_Interface_Protocol*)Argument);
    }

    internal static unsafe void ReleaseInterfaceNodeOfGeneralLibHandle(Handle_Interface_NodeOfGeneralLib* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseIGESDataNodeOfSpecificLibHandle(Handle_IGESData_NodeOfSpecificLib* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void DestroyIGESControlReader(IGESControl_Reader* Argument)
    {
        // The IGES reader is destroyed through the XSControl reader base.
        DestroyXSControlReader((XSControl_Reader*)Argument);
    }

    internal static unsafe void DestroyStlAPIWriter(StlAPI_Writer* Argument)
    {
        // Only the mesh handle at offset 24 is released; other writer members are not touched
        // here.
        ReleaseStlMeshMeshHandle((Handle_StlMesh_Mesh*)((nint)Argument + 24));
    }

    internal static unsafe void ReleaseStlMeshMeshHandle(Handle_StlMesh_Mesh* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseVrmlConverterDrawerHandle(Handle_VrmlConverter_Drawer* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseVrmlConverterProjectorHandle(Handle_VrmlConverter_Projector* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe void ReleaseVrmlMaterialHandle(Handle_Vrml_Material* Argument)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)Argument);
    }

    internal static unsafe mrb_value debug2(mrb_state* mrb, mrb_value self)
    {
        // Returns the fixnum 123 and ignores both arguments.
        return mrb_fixnum_value(123);
    }

    internal static unsafe int size(dl* Argument)
    {
        // Reads the int at offset 28 of the given object and returns it unchanged.
        return *(int*)((nint)Argument + 28);
    }

    /// <summary>
    /// Builds an iterator from the node pointer at offset 24 of the container; begin instead takes
    /// the node reached through _Lmost.
    /// </summary>
    internal static unsafe std.ShapeMap.iterator* end(std.ShapeMap* Argument, std.ShapeMap.iterator* _Result)
    {
        ConstructIterator(_Result, *(int*)((nint)Argument + 24), Argument);
        return _Result;
    }

    internal static unsafe std.ShapeMap.iterator* begin(std.ShapeMap* Argument, std.ShapeMap.iterator* _Result)
    {
        // _Lmost gives the address of the head's first link. Dereferencing it gives the node that
        // begin wraps into an iterator tied to this map.
        ConstructIterator(_Result, *(int*)_Lmost(Argument), Argument);
        return _Result;
    }

    /// <summary>
    /// The clip plane map's begin and end mirror the shape map versions and use the same head word
    /// at offset 24.
    /// </summary>
    internal static unsafe std.ClipPlaneMap.iterator* begin(std.ClipPlaneMap* Argument, std.ClipPlaneMap.iterator* _Result)
    {
        ConstructIterator(_Result, *(int*)_Lmost(Argument), Argument);
        return _Result;
    }

    internal static unsafe std.ClipPlaneMap.iterator* end(std.ClipPlaneMap* Argument, std.ClipPlaneMap.iterator* _Result)
    {
        ConstructIterator(_Result, *(int*)((nint)Argument + 24), Argument);
        return _Result;
    }

    /// <summary>
    /// Fills a key/shape pair: the int key at offset 0, then the shape copied in at offset 4. The
    /// DestroyPair of a ShapePair and of a ShapeMap.value_type release that same offset-4 shape.
    /// </summary>
    internal static unsafe std.ShapePair* ConstructPair(std.ShapePair* Argument, int* _Val1, TopoDS_Shape* _Val2)
    {
        *(int*)Argument = *_Val1;
        // The shape is copy-constructed into the slot at offset 4 rather than assigned.
        ConstructTopoDSShape((TopoDS_Shape*)((nint)Argument + 4), _Val2);
        return Argument;
    }

    internal static unsafe std.ShapeMap.value_type* IteratorValue(std.ShapeMap.iterator* Argument)
    {
        // The mutable iterator's value comes from the const iterator's value routine.
        return ConstIteratorValue(Argument);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorNotEqual(std.ShapeMap.const_iterator* Argument, std.ShapeMap.const_iterator* _Right)
    {
        // Defined as the negation of ConstIteratorEqual, so it is subject to the same container
        // checks.
        return !ConstIteratorEqual(Argument, _Right);
    }

    internal static unsafe std.ClipPlaneMap.iterator* IteratorIncrement(std.ClipPlaneMap.iterator* Argument)
    {
        // Increments in place through the const iterator and returns the same iterator, giving
        // prefix-style chaining.
        ConstIteratorIncrement((std.ClipPlaneMap.const_iterator*)Argument);
        return Argument;
    }

    internal static unsafe std.ClipPlaneMap.value_type* IteratorValue(std.ClipPlaneMap.iterator* Argument)
    {
        return ConstIteratorValue((std.ClipPlaneMap.const_iterator*)Argument);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorEqual(std.ClipPlaneMap.const_iterator* Argument, std.ClipPlaneMap.const_iterator* _Right)
    {
        // Both iterators must have a container and share the same one; otherwise
        // _invalid_parameter_noinfo is called before the comparison.
        if (!_Has_container((std._Iterator_base_aux*)Argument) || !_Same_container((std._Iterator_base_aux*)Argument, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        // Equality compares only the node word at offset 4. Two iterators of one map at the same
        // node are equal, whatever else they hold.
        return *(int*)((nint)Argument + 4) == *(int*)((nint)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorNotEqual(std.ClipPlaneMap.const_iterator* Argument, std.ClipPlaneMap.const_iterator* _Right)
    {
        return !ConstIteratorEqual(Argument, _Right);
    }

    /// <summary>
    /// Same layout as a ShapePair, but the second member is a clip plane handle at offset 4, assigned
    /// through AssignGraphic3dClipPlane.
    /// </summary>
    internal static unsafe std.ClipPlanePair* ConstructPair(std.ClipPlanePair* Argument, int* _Val1, Handle_Graphic3d_ClipPlane* _Val2)
    {
        *(int*)Argument = *_Val1;
        // The clip plane handle at offset 4 is assigned from _Val2, and the int key is written
        // just before it.
        AssignGraphic3dClipPlane((Handle_Graphic3d_ClipPlane*)((nint)Argument + 4), _Val2);
        return Argument;
    }

    internal static unsafe std.go* IteratorValue(std.dg.iterator* Argument)
    {
        return ConstIteratorValue(Argument);
    }

    internal static unsafe sbyte* _Isnil(std.ShapeMap._Node* _Pnode)
    {
        // Returns the address of the byte at offset 29 of the node, not its value, so callers read
        // or write through it.
        return (sbyte*)_Pnode + 29;
    }

    internal static unsafe int* _Key(std.ShapeMap._Node* _Pnode)
    {
        // The key is found by taking the node's stored value with _Myval and then applying _Kfn to
        // it.
        return _Kfn(_Myval(_Pnode));
    }

    /// <summary>
    /// The node's first pointer is at offset 0 and the next at offset 8; _Left and _Right give the
    /// address of those slots, not their values.
    /// </summary>
    internal static unsafe std.ShapeMap._Node** _Left(std.ShapeMap._Node* _Pnode)
    {
        return (std.ShapeMap._Node**)_Pnode;
    }

    internal static unsafe std.ShapeMap._Node** _Right(std.ShapeMap._Node* _Pnode)
    {
        return (std.ShapeMap._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.ShapeMap.iterator* lower_bound(std.ShapeMap* Argument, std.ShapeMap.iterator* _Result, int* _Keyval)
    {
        // Wraps the node found by _Lbound in an iterator tied to this map.
        ConstructIterator(_Result, _Lbound(Argument, _Keyval), Argument);
        return _Result;
    }

    internal static unsafe std.ShapeMap._Pairii* equal_range(std.ShapeMap* Argument, std.ShapeMap._Pairii* _Result, int* _Keyval)
    {
        // Both equal_range overloads only forward to _Eqrange, which fills _Result; Argument and
        // _Result are not checked here.
        _Eqrange(Argument, _Result, _Keyval);
        return _Result;
    }

    internal static unsafe std.ShapeMap._Paircc* equal_range(std.ShapeMap* Argument, std.ShapeMap._Paircc* _Result, int* _Keyval)
    {
        _Eqrange(Argument, _Result, _Keyval);
        return _Result;
    }

    /// <summary>
    /// The container's head node pointer is read from offset 24, and _Lmost returns that node's first
    /// link slot.
    /// </summary>
    internal static unsafe std.ShapeMap._Node** _Lmost(std.ShapeMap* Argument)
    {
        return _Left((std.ShapeMap._Node*)(*(int*)((nint)Argument + 24)));
    }

    internal static unsafe std.ShapeMap._Node** _Root(std.ShapeMap* Argument)
    {
        // The root is reached through the _Parent of the head node, which is read from offset 24
        // as in _Lmost and end.
        return _Parent(*(int*)((nint)Argument + 24));
    }
}
