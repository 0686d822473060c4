internal unsafe partial class Module1
{
    /// <summary>
    /// Every Assign method here follows one rule. It reinterprets both handles as handles of a base
    /// class, lets that base assignment do the work, and returns self so assignments can be
    /// chained. This relies on each derived handle having the same layout as the base handle it is
    /// cast to.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Geom_OffsetSurface* AssignGeomOffsetSurface(Handle_Geom_OffsetSurface* self, Handle_Geom_OffsetSurface* aHandle)
    {
        // Geom_OffsetSurface goes one level down to the surface assignment rather than straight to
        // the shared-object one. Whatever AssignGeomSurface does therefore applies here too.
        AssignGeomSurface((Handle_Geom_Surface*)self, (Handle_Geom_Surface*)aHandle);
        // Returning self lets assignments chain, as in a = b = c, where c's value ends up in both.
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Geom_HSequenceOfBSplineSurface* AssignGeomHSequenceOfBSplineSurface(Handle_Geom_HSequenceOfBSplineSurface* self, Handle_Geom_HSequenceOfBSplineSurface* aHandle)
    {
        // Heap sequences, arrays and strings go straight to the shared-object assignment, since
        // they have no intermediate handle level.
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_HSequenceOfInteger* AssignTColStdHSequenceOfInteger(Handle_TColStd_HSequenceOfInteger* self, Handle_TColStd_HSequenceOfInteger* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// Sequence nodes are assigned through the TCollection_SeqNode base, not the shared-object one.
    /// Keep every node handle of a sequence type on this same path.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IntCurveSurface_SequenceNodeOfSequenceOfPnt* AssignIntCurveSurfaceSequenceNodeOfSequenceOfPnt(Handle_IntCurveSurface_SequenceNodeOfSequenceOfPnt* self, Handle_IntCurveSurface_SequenceNodeOfSequenceOfPnt* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IntCurveSurface_SequenceNodeOfSequenceOfSeg* AssignIntCurveSurfaceSequenceNodeOfSequenceOfSeg(Handle_IntCurveSurface_SequenceNodeOfSequenceOfSeg* self, Handle_IntCurveSurface_SequenceNodeOfSequenceOfSeg* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Adaptor3d_HCurve* AssignAdaptor3dHCurve(Handle_Adaptor3d_HCurve* self, Handle_Adaptor3d_HCurve* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Adaptor3d_HSurface* AssignAdaptor3dHSurface(Handle_Adaptor3d_HSurface* self, Handle_Adaptor3d_HSurface* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Message_SequenceNodeOfSequenceOfProgressScale* AssignMessageSequenceNodeOfSequenceOfProgressScale(Handle_Message_SequenceNodeOfSequenceOfProgressScale* self, Handle_Message_SequenceNodeOfSequenceOfProgressScale* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    /// <summary>
    /// Value gives the same element pointer as ChangeValue, so a write through the result of Value
    /// changes the sequence itself.
    /// </summary>
    internal static Message_ProgressScale* SequenceOfProgressScaleValue(Message_SequenceOfProgressScale* self, int Index)
    {
        return SequenceOfProgressScaleChangeValue(self, Index);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TCollection_HAsciiString* AssignTCollectionHAsciiString(Handle_TCollection_HAsciiString* self, Handle_TCollection_HAsciiString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TCollection_HExtendedString* AssignTCollectionHExtendedString(Handle_TCollection_HExtendedString* self, Handle_TCollection_HExtendedString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// The indicator's sequence of scales is read at byte offset 16 of the indicator.
    /// ProgressIndicatorScale uses the same offset, so both must change together if that layout
    /// moves. For an indicator at 0x1000, the sequence starts at 0x1010.
    /// </summary>
    internal static int ProgressIndicatorScaleCount(Message_ProgressIndicator* self)
    {
        // The length is read through the base-sequence part, so counting the scales touches no
        // element.
        return TCollectionBaseSequenceLength((TCollection_BaseSequence*)((nint)self + 16));
    }

    /// <summary>
    /// Returns a pointer into the indicator's own sequence, not a copy. It stays usable only as
    /// long as the indicator and that element exist.
    /// </summary>
    internal static Message_ProgressScale* ProgressIndicatorScale(Message_ProgressIndicator* self, int index)
    {
        // This is the same sequence at +16 as in ProgressIndicatorScaleCount, here viewed as a
        // sequence of scales.
        return SequenceOfProgressScaleValue((Message_SequenceOfProgressScale*)((nint)self + 16), index);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_Schema* AssignStorageSchema(Handle_Storage_Schema* self, Handle_Storage_Schema* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_TypedCallBack* AssignStorageTypedCallBack(Handle_Storage_TypedCallBack* self, Handle_Storage_TypedCallBack* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// Map nodes go through the TCollection_MapNode assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_DataMapNodeOfMapOfCallBack* AssignStorageDataMapNodeOfMapOfCallBack(Handle_Storage_DataMapNodeOfMapOfCallBack* self, Handle_Storage_DataMapNodeOfMapOfCallBack* aHandle)
    {
        AssignTCollectionMapNode((Handle_TCollection_MapNode*)self, (Handle_TCollection_MapNode*)aHandle);
        return self;
    }

    /// <summary>
    /// Releasing the map means clearing it. The second argument 1 is also passed by
    /// ReleaseTransientPersistentMap and ReleaseMapOfShape, while the sequence and list releases
    /// pass none.
    /// </summary>
    internal static void ReleaseStorageMapOfCallBack(Storage_MapOfCallBack* self)
    {
        StorageMapOfCallBackClear(self, 1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_CallBack* AssignStorageCallBack(Handle_Storage_CallBack* self, Handle_Storage_CallBack* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_HArrayOfSchema* AssignStorageHArrayOfSchema(Handle_Storage_HArrayOfSchema* self, Handle_Storage_HArrayOfSchema* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_Data* AssignStorageData(Handle_Storage_Data* self, Handle_Storage_Data* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_HeaderData* AssignStorageHeaderData(Handle_Storage_HeaderData* self, Handle_Storage_HeaderData* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_TypeData* AssignStorageTypeData(Handle_Storage_TypeData* self, Handle_Storage_TypeData* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_RootData* AssignStorageRootData(Handle_Storage_RootData* self, Handle_Storage_RootData* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_HSequenceOfAsciiString* AssignTColStdHSequenceOfAsciiString(Handle_TColStd_HSequenceOfAsciiString* self, Handle_TColStd_HSequenceOfAsciiString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_InternalData* AssignStorageInternalData(Handle_Storage_InternalData* self, Handle_Storage_InternalData* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_HSeqOfRoot* AssignStorageHSeqOfRoot(Handle_Storage_HSeqOfRoot* self, Handle_Storage_HSeqOfRoot* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_Root* AssignStorageRoot(Handle_Storage_Root* self, Handle_Storage_Root* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_HPArray* AssignStorageHPArray(Handle_Storage_HPArray* self, Handle_Storage_HPArray* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// ShapeSchema takes two steps: first the Storage_Schema assignment, then the shared-object
    /// one.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_ShapeSchema* AssignShapeSchema(Handle_ShapeSchema* self, Handle_ShapeSchema* aHandle)
    {
        AssignStorageSchema((Handle_Storage_Schema*)self, (Handle_Storage_Schema*)aHandle);
        return self;
    }

    /// <summary>
    /// Release follows the same casting rule as assignment: a derived handle is released through
    /// the handle of its base.
    /// </summary>
    internal static void ReleaseStorageSchemaHandle(Handle_Storage_Schema* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Storage_SequenceNodeOfSeqOfRoot* AssignStorageSequenceNodeOfSeqOfRoot(Handle_Storage_SequenceNodeOfSeqOfRoot* self, Handle_Storage_SequenceNodeOfSeqOfRoot* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    /// <summary>
    /// Persistent handles (PTopoDS, PTopLoc, PCollection) use the Standard_Persistent assignment.
    /// That is a separate base from the shared transient objects.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_PTopoDS_TShape* AssignPTopoDSTShape(Handle_PTopoDS_TShape* self, Handle_PTopoDS_TShape* aHandle)
    {
        AssignStandardPersistent((Handle_Standard_Persistent*)self, (Handle_Standard_Persistent*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_PTopLoc_ItemLocation* AssignPTopLocItemLocation(Handle_PTopLoc_ItemLocation* self, Handle_PTopLoc_ItemLocation* aHandle)
    {
        AssignStandardPersistent((Handle_Standard_Persistent*)self, (Handle_Standard_Persistent*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_PTopLoc_Datum3D* AssignPTopLocDatum3D(Handle_PTopLoc_Datum3D* self, Handle_PTopLoc_Datum3D* aHandle)
    {
        AssignStandardPersistent((Handle_Standard_Persistent*)self, (Handle_Standard_Persistent*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_PCollection_HAsciiString* AssignPCollectionHAsciiString(Handle_PCollection_HAsciiString* self, Handle_PCollection_HAsciiString* aHandle)
    {
        AssignStandardPersistent((Handle_Standard_Persistent*)self, (Handle_Standard_Persistent*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_PTColStd_DataMapNodeOfTransientPersistentMap* AssignPTColStdDataMapNodeOfTransientPersistentMap(Handle_PTColStd_DataMapNodeOfTransientPersistentMap* self, Handle_PTColStd_DataMapNodeOfTransientPersistentMap* aHandle)
    {
        AssignTCollectionMapNode((Handle_TCollection_MapNode*)self, (Handle_TCollection_MapNode*)aHandle);
        return self;
    }

    /// <summary>
    /// As with the callback map, the second argument 1 is passed to Clear.
    /// </summary>
    internal static void ReleaseTransientPersistentMap(PTColStd_TransientPersistentMap* self)
    {
        PTColStdTransientPersistentMapClear(self, 1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IFSelect_WorkSession* AssignIFSelectWorkSession(Handle_IFSelect_WorkSession* self, Handle_IFSelect_WorkSession* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// This goes three levels deep: XSControl work session, then IFSelect work session, then the
    /// shared-object assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_XSControl_WorkSession* AssignXSControlWorkSession(Handle_XSControl_WorkSession* self, Handle_XSControl_WorkSession* aHandle)
    {
        AssignIFSelectWorkSession((Handle_IFSelect_WorkSession*)self, (Handle_IFSelect_WorkSession*)aHandle);
        return self;
    }

    internal static void ReleaseIFSelectWorkSessionHandle(Handle_IFSelect_WorkSession* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_SequenceNodeOfSequenceOfTransient* AssignTColStdSequenceNodeOfSequenceOfTransient(Handle_TColStd_SequenceNodeOfSequenceOfTransient* self, Handle_TColStd_SequenceNodeOfSequenceOfTransient* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    /// <summary>
    /// Releasing a sequence only clears it. Nothing here frees the sequence object itself, so the
    /// caller still owns that storage.
    /// </summary>
    internal static void ReleaseSequenceOfTransient(TColStd_SequenceOfTransient* self)
    {
        TColStdSequenceOfTransientClear(self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TopTools_SequenceNodeOfSequenceOfShape* AssignTopToolsSequenceNodeOfSequenceOfShape(Handle_TopTools_SequenceNodeOfSequenceOfShape* self, Handle_TopTools_SequenceNodeOfSequenceOfShape* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    /// <summary>
    /// This clears the shapes only, with the same ownership rule as ReleaseSequenceOfTransient.
    /// </summary>
    internal static void ReleaseSequenceOfShape(TopTools_SequenceOfShape* self)
    {
        TopToolsSequenceOfShapeClear(self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_InterfaceModel* AssignInterfaceModel(Handle_Interface_InterfaceModel* self, Handle_Interface_InterfaceModel* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_HSequenceOfTransient* AssignTColStdHSequenceOfTransient(Handle_TColStd_HSequenceOfTransient* self, Handle_TColStd_HSequenceOfTransient* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// This goes through the IFSelect release rather than straight to the shared one, so it stays
    /// in step with AssignXSControlWorkSession.
    /// </summary>
    internal static void ReleaseXSControlWorkSessionHandle(Handle_XSControl_WorkSession* self)
    {
        ReleaseIFSelectWorkSessionHandle((Handle_IFSelect_WorkSession*)self);
    }

    /// <summary>
    /// IGES and STEP models both go through AssignInterfaceModel before reaching the shared-object
    /// assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_IGESModel* AssignIGESModel(Handle_IGESData_IGESModel* self, Handle_IGESData_IGESModel* aHandle)
    {
        AssignInterfaceModel((Handle_Interface_InterfaceModel*)self, (Handle_Interface_InterfaceModel*)aHandle);
        return self;
    }

    internal static void ReleaseInterfaceModelHandle(Handle_Interface_InterfaceModel* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_XSControl_Controller* AssignXSControlController(Handle_XSControl_Controller* self, Handle_XSControl_Controller* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESControl_Controller* AssignIGESControlController(Handle_IGESControl_Controller* self, Handle_IGESControl_Controller* aHandle)
    {
        // The IGES controller is assigned as an XSControl controller first, matching
        // ReleaseXSControlControllerHandle below.
        AssignXSControlController((Handle_XSControl_Controller*)self, (Handle_XSControl_Controller*)aHandle);
        return self;
    }

    internal static void ReleaseXSControlControllerHandle(Handle_XSControl_Controller* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_MoniTool_Profile* AssignMoniToolProfile(Handle_MoniTool_Profile* self, Handle_MoniTool_Profile* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Dico_DictionaryOfTransient* AssignDicoDictionaryOfTransient(Handle_Dico_DictionaryOfTransient* self, Handle_Dico_DictionaryOfTransient* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_MoniTool_Option* AssignMoniToolOption(Handle_MoniTool_Option* self, Handle_MoniTool_Option* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// Unlike most handles here, IFSelect_WorkLibrary is assigned through Standard_Transient, not
    /// MMgt_TShared. The same holds below for the two global library nodes and
    /// IGESData_SpecificModule.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IFSelect_WorkLibrary* AssignIFSelectWorkLibrary(Handle_IFSelect_WorkLibrary* self, Handle_IFSelect_WorkLibrary* aHandle)
    {
        AssignStandardTransient((Handle_Standard_Transient*)self, (Handle_Standard_Transient*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_Protocol* AssignInterfaceProtocol(Handle_Interface_Protocol* self, Handle_Interface_Protocol* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_MoniTool_SignText* AssignMoniToolSignText(Handle_MoniTool_SignText* self, Handle_MoniTool_SignText* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_SignType* AssignInterfaceSignType(Handle_Interface_SignType* self, Handle_Interface_SignType* aHandle)
    {
        AssignMoniToolSignText((Handle_MoniTool_SignText*)self, (Handle_MoniTool_SignText*)aHandle);
        return self;
    }

    internal static void ReleaseMoniToolSignTextHandle(Handle_MoniTool_SignText* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IFSelect_Signature* AssignIFSelectSignature(Handle_IFSelect_Signature* self, Handle_IFSelect_Signature* aHandle)
    {
        // This is the deepest chain here: IFSelect_Signature, then Interface_SignType, then
        // MoniTool_SignText, then the shared-object assignment.
        AssignInterfaceSignType((Handle_Interface_SignType*)self, (Handle_Interface_SignType*)aHandle);
        return self;
    }

    internal static void ReleaseInterfaceSignTypeHandle(Handle_Interface_SignType* self)
    {
        // This mirrors the assignment chain, so a sign type is released at the MoniTool_SignText
        // level.
        ReleaseMoniToolSignTextHandle((Handle_MoniTool_SignText*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_ActorOfProcessForTransient* AssignActorOfProcessForTransient(Handle_Transfer_ActorOfProcessForTransient* self, Handle_Transfer_ActorOfProcessForTransient* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_ActorOfTransientProcess* AssignActorOfTransientProcess(Handle_Transfer_ActorOfTransientProcess* self, Handle_Transfer_ActorOfTransientProcess* aHandle)
    {
        // Each actor type first goes through its ActorOfProcessFor base, and the release functions
        // below keep the same split between transient and finder actors.
        AssignActorOfProcessForTransient((Handle_Transfer_ActorOfProcessForTransient*)self, (Handle_Transfer_ActorOfProcessForTransient*)aHandle);
        return self;
    }

    internal static void ReleaseActorOfProcessForTransientHandle(Handle_Transfer_ActorOfProcessForTransient* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_ActorOfProcessForFinder* AssignActorOfProcessForFinder(Handle_Transfer_ActorOfProcessForFinder* self, Handle_Transfer_ActorOfProcessForFinder* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_ActorOfFinderProcess* AssignActorOfFinderProcess(Handle_Transfer_ActorOfFinderProcess* self, Handle_Transfer_ActorOfFinderProcess* aHandle)
    {
        AssignActorOfProcessForFinder((Handle_Transfer_ActorOfProcessForFinder*)self, (Handle_Transfer_ActorOfProcessForFinder*)aHandle);
        return self;
    }

    internal static void ReleaseActorOfProcessForFinderHandle(Handle_Transfer_ActorOfProcessForFinder* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_HSequenceOfHAsciiString* AssignTColStdHSequenceOfHAsciiString(Handle_TColStd_HSequenceOfHAsciiString* self, Handle_TColStd_HSequenceOfHAsciiString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_SequenceNodeOfSequenceOfInteger* AssignTColStdSequenceNodeOfSequenceOfInteger(Handle_TColStd_SequenceNodeOfSequenceOfInteger* self, Handle_TColStd_SequenceNodeOfSequenceOfInteger* aHandle)
    {
        AssignTCollectionSeqNode((Handle_TCollection_SeqNode*)self, (Handle_TCollection_SeqNode*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_HArray1OfHAsciiString* AssignInterfaceHArray1OfHAsciiString(Handle_Interface_HArray1OfHAsciiString* self, Handle_Interface_HArray1OfHAsciiString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_ProcessForFinder* AssignTransferProcessForFinder(Handle_Transfer_ProcessForFinder* self, Handle_Transfer_ProcessForFinder* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Transfer_FinderProcess* AssignTransferFinderProcess(Handle_Transfer_FinderProcess* self, Handle_Transfer_FinderProcess* aHandle)
    {
        // The finder process is assigned as a ProcessForFinder first, matching
        // ReleaseTransferProcessForFinderHandle.
        AssignTransferProcessForFinder((Handle_Transfer_ProcessForFinder*)self, (Handle_Transfer_ProcessForFinder*)aHandle);
        return self;
    }

    internal static void ReleaseTransferProcessForFinderHandle(Handle_Transfer_ProcessForFinder* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    /// <summary>
    /// Flags 0 destroys the controller without freeing its memory, because bit 0 of the flags is
    /// what asks for the free. The caller keeps ownership of the storage.
    /// </summary>
    internal static void DestroyIGESControlController(IGESControl_Controller* self)
    {
        DeleteIGESControlController(self, 0u);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_Protocol* AssignIGESDataProtocol(Handle_IGESData_Protocol* self, Handle_IGESData_Protocol* aHandle)
    {
        // IGESData_Protocol is assigned as an Interface_Protocol, which in turn uses the
        // shared-object assignment.
        AssignInterfaceProtocol((Handle_Interface_Protocol*)self, (Handle_Interface_Protocol*)aHandle);
        return self;
    }

    internal static void ReleaseInterfaceProtocolHandle(Handle_Interface_Protocol* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_NodeOfGeneralLib* AssignInterfaceNodeOfGeneralLib(Handle_Interface_NodeOfGeneralLib* self, Handle_Interface_NodeOfGeneralLib* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_GeneralModule* AssignInterfaceGeneralModule(Handle_Interface_GeneralModule* self, Handle_Interface_GeneralModule* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_GlobalNodeOfGeneralLib* AssignInterfaceGlobalNodeOfGeneralLib(Handle_Interface_GlobalNodeOfGeneralLib* self, Handle_Interface_GlobalNodeOfGeneralLib* aHandle)
    {
        AssignStandardTransient((Handle_Standard_Transient*)self, (Handle_Standard_Transient*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_NodeOfSpecificLib* AssignIGESDataNodeOfSpecificLib(Handle_IGESData_NodeOfSpecificLib* self, Handle_IGESData_NodeOfSpecificLib* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_IGESEntity* AssignIGESDataIGESEntity(Handle_IGESData_IGESEntity* self, Handle_IGESData_IGESEntity* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_SpecificModule* AssignIGESDataSpecificModule(Handle_IGESData_SpecificModule* self, Handle_IGESData_SpecificModule* aHandle)
    {
        AssignStandardTransient((Handle_Standard_Transient*)self, (Handle_Standard_Transient*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_IGESData_GlobalNodeOfSpecificLib* AssignIGESDataGlobalNodeOfSpecificLib(Handle_IGESData_GlobalNodeOfSpecificLib* self, Handle_IGESData_GlobalNodeOfSpecificLib* aHandle)
    {
        AssignStandardTransient((Handle_Standard_Transient*)self, (Handle_Standard_Transient*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_MoniTool_TypedValue* AssignMoniToolTypedValue(Handle_MoniTool_TypedValue* self, Handle_MoniTool_TypedValue* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_TypedValue* AssignInterfaceTypedValue(Handle_Interface_TypedValue* self, Handle_Interface_TypedValue* aHandle)
    {
        AssignMoniToolTypedValue((Handle_MoniTool_TypedValue*)self, (Handle_MoniTool_TypedValue*)aHandle);
        return self;
    }

    internal static void ReleaseMoniToolTypedValueHandle(Handle_MoniTool_TypedValue* self)
    {
        ReleaseMMgtTSharedHandle((Handle_MMgt_TShared*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Interface_Static* AssignInterfaceStatic(Handle_Interface_Static* self, Handle_Interface_Static* aHandle)
    {
        // Interface_Static takes three steps: Interface_TypedValue, then MoniTool_TypedValue, then
        // the shared-object assignment.
        AssignInterfaceTypedValue((Handle_Interface_TypedValue*)self, (Handle_Interface_TypedValue*)aHandle);
        return self;
    }

    internal static void ReleaseInterfaceTypedValueHandle(Handle_Interface_TypedValue* self)
    {
        // This is the release side of the typed-value chain, ending at the MoniTool_TypedValue
        // level.
        ReleaseMoniToolTypedValueHandle((Handle_MoniTool_TypedValue*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TColStd_HArray1OfAsciiString* AssignTColStdHArray1OfAsciiString(Handle_TColStd_HArray1OfAsciiString* self, Handle_TColStd_HArray1OfAsciiString* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Dico_DictionaryOfInteger* AssignDicoDictionaryOfInteger(Handle_Dico_DictionaryOfInteger* self, Handle_Dico_DictionaryOfInteger* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Message_Messenger* AssignMessageMessenger(Handle_Message_Messenger* self, Handle_Message_Messenger* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_StepData_StepModel* AssignStepDataStepModel(Handle_StepData_StepModel* self, Handle_StepData_StepModel* aHandle)
    {
        AssignInterfaceModel((Handle_Interface_InterfaceModel*)self, (Handle_Interface_InterfaceModel*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_StepRepr_RepresentationContext* AssignStepReprRepresentationContext(Handle_StepRepr_RepresentationContext* self, Handle_StepRepr_RepresentationContext* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_StlMesh_Mesh* AssignStlMeshMesh(Handle_StlMesh_Mesh* self, Handle_StlMesh_Mesh* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_VrmlConverter_Drawer* AssignVrmlConverterDrawer(Handle_VrmlConverter_Drawer* self, Handle_VrmlConverter_Drawer* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_VrmlConverter_Projector* AssignVrmlConverterProjector(Handle_VrmlConverter_Projector* self, Handle_VrmlConverter_Projector* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Vrml_Material* AssignVrmlMaterial(Handle_Vrml_Material* self, Handle_Vrml_Material* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_Quantity_HArray1OfColor* AssignQuantityHArray1OfColor(Handle_Quantity_HArray1OfColor* self, Handle_Quantity_HArray1OfColor* aHandle)
    {
        AssignMMgtTShared((Handle_MMgt_TShared*)self, (Handle_MMgt_TShared*)aHandle);
        return self;
    }

    /// <summary>
    /// The shape-list node is assigned through the map-node base, like the map nodes, not through
    /// the sequence-node one.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TopTools_ListNodeOfListOfShape* AssignTopToolsListNodeOfListOfShape(Handle_TopTools_ListNodeOfListOfShape* self, Handle_TopTools_ListNodeOfListOfShape* aHandle)
    {
        AssignTCollectionMapNode((Handle_TCollection_MapNode*)self, (Handle_TCollection_MapNode*)aHandle);
        return self;
    }

    /// <summary>
    /// Clear is called without a second argument, as for the sequences. Compare ReleaseMapOfShape
    /// below, which passes 1.
    /// </summary>
    internal static void ReleaseListOfShape(TopTools_ListOfShape* self)
    {
        TopToolsListOfShapeClear(self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Handle_TopTools_StdMapNodeOfMapOfShape* AssignTopToolsStdMapNodeOfMapOfShape(Handle_TopTools_StdMapNodeOfMapOfShape* self, Handle_TopTools_StdMapNodeOfMapOfShape* aHandle)
    {
        AssignTCollectionMapNode((Handle_TCollection_MapNode*)self, (Handle_TCollection_MapNode*)aHandle);
        return self;
    }

    internal static void ReleaseMapOfShape(TopTools_MapOfShape* self)
    {
        TopToolsMapOfShapeClear(self, 1);
    }
}
