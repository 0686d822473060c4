// Stand-in for the checked 32-bit C++ standard library that the viewer was built with: std::map as a
// red-black tree (32 bytes: +24 the head node, +28 the size; the head's left, parent and right are
// the leftmost node, the root and the rightmost, and its isnil byte is 1), its pairs, its checked
// iterators (+0 the container, +4 the node) and std::string (+0 the text, +4 its length).
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>std::map of int to TopoDS_Shape.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct ShapeMap
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator;

        /// <summary>+0 left, +4 parent, +8 right, +12 key, +16 shape, +28 colour, +29 isnil.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _Node;

        /// <summary>The pair of an int key and its shape that a node holds.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct value_type;

        /// <summary>Two iterators, and two const iterators: an equal range.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Pairii;
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Paircc;
    }

    /// <summary>std::map of int to Handle_Graphic3d_ClipPlane.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct ClipPlaneMap
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator;

        /// <summary>+0 left, +4 parent, +8 right, +12 key, +16 handle, +20 colour, +21 isnil.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Node;

        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct value_type;
    }

    internal struct dg
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
    }

    /// <summary>std::pair of an int and a TopoDS_Shape, and of an int and a Handle_Graphic3d_ClipPlane.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ShapePair;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClipPlanePair;

    /// <summary>std::string.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct basic_string;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base_aux;
    internal struct go;
}

[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct dl;

internal partial class Module1
{
    internal static unsafe void ConstructIterator(std.ShapeMap.iterator* Argument, int _Pnode, std.ShapeMap* _Plist)
    {
        *(int*)Argument = (int)_Plist;
        *(int*)((nint)Argument + 4) = _Pnode;
    }

    internal static unsafe void ConstructIterator(std.ClipPlaneMap.iterator* Argument, int _Pnode, std.ClipPlaneMap* _Plist)
    {
        ConstructIterator((std.ShapeMap.iterator*)Argument, _Pnode, (std.ShapeMap*)_Plist);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool _Has_container(std._Iterator_base_aux* Argument)
    {
        return *(int*)Argument != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool _Same_container(std._Iterator_base_aux* Argument, std._Iterator_base_aux* _Right)
    {
        return *(int*)Argument == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorEqual(std.ShapeMap.const_iterator* Argument, std.ShapeMap.const_iterator* _Right)
    {
        return ConstIteratorEqual((std.ClipPlaneMap.const_iterator*)Argument, (std.ClipPlaneMap.const_iterator*)_Right);
    }

    internal static unsafe std.ShapeMap.value_type* ConstIteratorValue(std.ShapeMap.iterator* Argument)
    {
        return _Myval((std.ShapeMap._Node*)*(int*)((nint)Argument + 4));
    }

    internal static unsafe std.ClipPlaneMap.value_type* ConstIteratorValue(std.ClipPlaneMap.const_iterator* Argument)
    {
        return (std.ClipPlaneMap.value_type*)(*(int*)((nint)Argument + 4) + 12);
    }

    internal static unsafe std.go* ConstIteratorValue(std.dg.iterator* Argument)
    {
        return (std.go*)*(int*)((nint)Argument + 4);
    }

    /// <summary>
    /// Steps to the next node in key order: the leftmost node of the right subtree, else the first
    /// parent reached from its left. A node of std.ClipPlaneMap has its isnil byte at +21; stepping
    /// from the end (the head) is an invalid parameter.
    /// </summary>
    internal static unsafe void ConstIteratorIncrement(std.ClipPlaneMap.const_iterator* Argument)
    {
        int node = *(int*)((nint)Argument + 4);
        if (*(sbyte*)(node + 21) != 0)
        {
            _invalid_parameter_noinfo();
        }
        if (*(sbyte*)(*(int*)(node + 8) + 21) == 0)
        {
            node = *(int*)(node + 8);
            while (*(sbyte*)(*(int*)node + 21) == 0)
            {
                node = *(int*)node;
            }
        }
        else
        {
            int parent;
            while (*(sbyte*)((parent = *(int*)(node + 4)) + 21) == 0 && node == *(int*)(parent + 8))
            {
                node = parent;
            }
            node = parent;
        }
        *(int*)((nint)Argument + 4) = node;
    }

    internal static unsafe std.ShapeMap._Node** _Parent(int _Pnode)
    {
        return (std.ShapeMap._Node**)(_Pnode + 4);
    }

    internal static unsafe std.ShapeMap.value_type* _Myval(std.ShapeMap._Node* _Pnode)
    {
        return (std.ShapeMap.value_type*)((nint)_Pnode + 12);
    }

    internal static unsafe int* _Kfn(std.ShapeMap.value_type* Argument)
    {
        return (int*)Argument;
    }

    internal static unsafe std.ClipPlaneMap._Node** _Lmost(std.ClipPlaneMap* Argument)
    {
        return (std.ClipPlaneMap._Node**)*(int*)((nint)Argument + 24);
    }

    internal static unsafe int _Lbound(std.ShapeMap* Argument, int* _Keyval)
    {
        return FindBound(Argument, _Keyval, true);
    }

    internal static unsafe void _Eqrange(std.ShapeMap* Argument, std.ShapeMap._Pairii* _Result, int* _Keyval)
    {
        ConstructIterator((std.ShapeMap.iterator*)_Result, _Lbound(Argument, _Keyval), Argument);
        ConstructIterator((std.ShapeMap.iterator*)((nint)_Result + 8), FindBound(Argument, _Keyval, false), Argument);
    }

    internal static unsafe void _Eqrange(std.ShapeMap* Argument, std.ShapeMap._Paircc* _Result, int* _Keyval)
    {
        _Eqrange(Argument, (std.ShapeMap._Pairii*)_Result, _Keyval);
    }

    /// <summary>
    /// Walks from the root to the first node whose key is not less than the key (withKey) or is
    /// greater than it (not withKey); the head when there is none. The links are 32-bit.
    /// </summary>
    private static unsafe int FindBound(std.ShapeMap* Argument, int* _Keyval, bool withKey)
    {
        int result = *(int*)((nint)Argument + 24);
        var node = (std.ShapeMap._Node*)*(int*)_Root(Argument);
        while (*_Isnil(node) == 0)
        {
            if (*_Key(node) < *_Keyval || (!withKey && *_Key(node) == *_Keyval))
            {
                node = (std.ShapeMap._Node*)*(int*)_Right(node);
            }
            else
            {
                result = (int)node;
                node = (std.ShapeMap._Node*)*(int*)_Left(node);
            }
        }
        return result;
    }
}
