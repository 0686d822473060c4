// Stand-in for the geometry kernel's reference counting (Open CASCADE 6, Standard and MMgt): an object
// behind a handle starts with 8 bytes, +0 unused (the C++ vtable slot) and +4 its reference count; a
// handle is 4 bytes, the object's address or 0. The handle types of the kernel are declared here.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Standard_Transient;
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MMgt_TShared;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_AIS_InteractiveContext;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_AIS_InteractiveObject;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_AIS_Shape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Adaptor3d_HCurve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Adaptor3d_HCurveOnSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Adaptor3d_HSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_BRepAdaptor_HArray1OfCurve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_BRepFill_LocationLaw;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_BRepFill_PipeShell;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_BRepTools_Modification;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_BRepTools_ReShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Dico_DictionaryOfInteger;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Dico_DictionaryOfTransient;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom2d_Curve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom2d_Geometry;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_BSplineCurve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_BSplineSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_BezierSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_BoundedCurve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_BoundedSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_Curve;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_Geometry;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_HSequenceOfBSplineSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_OffsetSurface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Geom_Surface;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Graphic3d_AspectText3d;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Graphic3d_ClipPlane;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Graphic3d_Group;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Graphic3d_Structure;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Graphic3d_StructureManager;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IFSelect_Signature;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IFSelect_WorkLibrary;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IFSelect_WorkSession;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESControl_Controller;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_GlobalNodeOfSpecificLib;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_IGESEntity;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_IGESModel;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_NodeOfSpecificLib;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_Protocol;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IGESData_SpecificModule;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IntCurveSurface_SequenceNodeOfSequenceOfPnt;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_IntCurveSurface_SequenceNodeOfSequenceOfSeg;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_GeneralModule;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_GlobalNodeOfGeneralLib;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_HArray1OfHAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_InterfaceModel;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_NodeOfGeneralLib;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_Protocol;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_SignType;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_Static;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Interface_TypedValue;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Law_BSpFunc;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Law_Function;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Law_S;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_LocOpe_ProjectedWires;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_LocOpe_WiresOnShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_MMgt_TShared;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Message_Messenger;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Message_ProgressIndicator;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Message_SequenceNodeOfSequenceOfProgressScale;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_MoniTool_Option;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_MoniTool_Profile;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_MoniTool_SignText;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_MoniTool_TypedValue;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_PCollection_HAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_PTColStd_DataMapNodeOfTransientPersistentMap;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_PTopLoc_Datum3D;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_PTopLoc_ItemLocation;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_PTopoDS_TShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Poly_Triangulation;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Prs3d_Presentation;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Quantity_HArray1OfColor;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeAnalysis_Wire;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeBuild_ReShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeExtend_BasicMsgRegistrator;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeExtend_WireData;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeFix_Edge;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_ShapeSchema;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Standard_Persistent;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Standard_Transient;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_StepData_StepModel;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_StepRepr_RepresentationContext;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_StlMesh_Mesh;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_CallBack;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_Data;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_DataMapNodeOfMapOfCallBack;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_HArrayOfSchema;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_HPArray;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_HSeqOfRoot;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_HeaderData;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_InternalData;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_Root;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_RootData;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_Schema;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_SequenceNodeOfSeqOfRoot;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_TypeData;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Storage_TypedCallBack;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HArray1OfAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HArray1OfBoolean;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HArray1OfReal;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HSequenceOfAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HSequenceOfHAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HSequenceOfInteger;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_HSequenceOfTransient;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_SequenceNodeOfSequenceOfInteger;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColStd_SequenceNodeOfSequenceOfTransient;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColgp_HArray1OfPnt;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TColgp_HArray1OfVec;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TCollection_HAsciiString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TCollection_HExtendedString;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TCollection_MapNode;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TCollection_SeqNode;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopTools_HArray2OfShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopTools_HSequenceOfShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopTools_ListNodeOfListOfShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopTools_SequenceNodeOfSequenceOfShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopTools_StdMapNodeOfMapOfShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopoDS_TCompound;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_TopoDS_TShape;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_ActorOfFinderProcess;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_ActorOfProcessForFinder;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_ActorOfProcessForTransient;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_ActorOfTransientProcess;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_FinderProcess;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Transfer_ProcessForFinder;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_V3d_View;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Visual3d_ViewManager;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_VrmlConverter_Drawer;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_VrmlConverter_Projector;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_Vrml_Material;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_XSControl_Controller;
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Handle_XSControl_WorkSession;

internal partial class Module1
{
    /// <summary>
    /// Counts the new object up before the old one down, so that assigning a handle to itself keeps
    /// the object; an object counted down to 0 is freed.
    /// </summary>
    private static unsafe void AssignTransient(int* handle, int anObject)
    {
        if (anObject != 0)
        {
            *(int*)(anObject + 4) += 1;
        }
        ReleaseTransient(handle);
        *handle = anObject;
    }

    private static unsafe void ReleaseTransient(int* handle)
    {
        int anObject = *handle;
        *handle = 0;
        if (anObject != 0 && (*(int*)(anObject + 4) -= 1) == 0)
        {
            // A count reaching 0 only returns the block to the heap; the kernel's handle calls the
            // object's virtual Delete instead, which runs its destructor and so releases whatever
            // the object owns.
            free(anObject);
        }
    }

    internal static unsafe Handle_MMgt_TShared* AssignMMgtTShared(Handle_MMgt_TShared* Argument, Handle_MMgt_TShared* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_Standard_Transient* AssignStandardTransient(Handle_Standard_Transient* Argument, Handle_Standard_Transient* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_Standard_Persistent* AssignStandardPersistent(Handle_Standard_Persistent* Argument, Handle_Standard_Persistent* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_TCollection_MapNode* AssignTCollectionMapNode(Handle_TCollection_MapNode* Argument, Handle_TCollection_MapNode* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_TCollection_SeqNode* AssignTCollectionSeqNode(Handle_TCollection_SeqNode* Argument, Handle_TCollection_SeqNode* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_Graphic3d_ClipPlane* AssignGraphic3dClipPlane(Handle_Graphic3d_ClipPlane* Argument, Handle_Graphic3d_ClipPlane* aHandle)
    {
        AssignTransient((int*)Argument, *(int*)aHandle);
        return Argument;
    }

    internal static unsafe Handle_MMgt_TShared* AssignMMgtTShared(Handle_MMgt_TShared* Argument, MMgt_TShared* anItem)
    {
        AssignTransient((int*)Argument, (int)anItem);
        return Argument;
    }

    internal static unsafe Handle_Standard_Transient* AssignStandardTransient(Handle_Standard_Transient* Argument, Standard_Transient* anItem)
    {
        AssignTransient((int*)Argument, (int)anItem);
        return Argument;
    }

    internal static unsafe Handle_Graphic3d_Structure* AssignGraphic3dStructure(Handle_Graphic3d_Structure* Argument, Graphic3d_Structure* anItem)
    {
        AssignTransient((int*)Argument, (int)anItem);
        return Argument;
    }

    internal static unsafe Handle_TopoDS_TShape* AssignTopoDSTShape(Handle_TopoDS_TShape* Argument, TopoDS_TShape* anItem)
    {
        AssignTransient((int*)Argument, (int)anItem);
        return Argument;
    }

    internal static unsafe Handle_MMgt_TShared* ConstructMMgtTSharedHandle(Handle_MMgt_TShared* Argument)
    {
        *(int*)Argument = 0;
        return Argument;
    }

    internal static unsafe void ReleaseMMgtTSharedHandle(Handle_MMgt_TShared* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseStandardTransientHandle(Handle_Standard_Transient* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseGraphic3dStructureManagerHandle(Handle_Graphic3d_StructureManager* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseAISInteractiveObjectHandle(Handle_AIS_InteractiveObject* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseTopoDSTShapeHandle(Handle_TopoDS_TShape* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseGeom2dGeometryHandle(Handle_Geom2d_Geometry* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseGeomBoundedCurveHandle(Handle_Geom_BoundedCurve* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseGeomSurfaceHandle(Handle_Geom_Surface* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseGeomBoundedSurfaceHandle(Handle_Geom_BoundedSurface* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseLocOpeProjectedWiresHandle(Handle_LocOpe_ProjectedWires* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseAdaptor3dHCurveHandle(Handle_Adaptor3d_HCurve* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseBRepToolsReShapeHandle(Handle_BRepTools_ReShape* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void ReleaseLawBSpFuncHandle(Handle_Law_BSpFunc* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe void StandardTransientHandleNullify(Handle_Standard_Transient* Argument)
    {
        ReleaseTransient((int*)Argument);
    }

    internal static unsafe Standard_Transient* AccessStandardTransient(Handle_Standard_Transient* Argument)
    {
        return (Standard_Transient*)*(int*)Argument;
    }

    internal static unsafe Standard_Transient* StandardTransientHandleControlAccess(Handle_Standard_Transient* Argument)
    {
        return AccessStandardTransient(Argument);
    }

    internal static unsafe AIS_InteractiveContext* AccessAISInteractiveContext(Handle_AIS_InteractiveContext* Argument)
    {
        return (AIS_InteractiveContext*)*(int*)Argument;
    }

    internal static unsafe V3d_View* AccessV3dView(Handle_V3d_View* Argument)
    {
        return (V3d_View*)*(int*)Argument;
    }

    internal static unsafe uint StandardTransientHandleIsNull(Handle_Standard_Transient* Argument)
    {
        return (uint)(*(int*)Argument == 0 ? 1 : 0);
    }
}
