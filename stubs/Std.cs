// Stand-in for the checked 32-bit C++ standard library that the viewer was built with: std::map as a
// red-black tree (32 bytes: +24 the head node, +28 the size; the head's left, parent and right are
// the leftmost node, the root and the rightmost, and its isnil byte is 1), its pairs, its checked
// iterators (+0 the container, +4 the node) and std::string (+0 the text, +4 its length).
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>std::map of int to TopoDS_Shape.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct le
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator;
    }

    /// <summary>std::map of int to Handle_Graphic3d_ClipPlane.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct lf
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator;
    }

    internal struct ln
    {
        /// <summary>A node of std.le: +0 left, +4 parent, +8 right, +12 key, +16 shape, +28 colour, +29 isnil.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _Node;
    }

    internal struct dg
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lg;
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lh;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct li;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct lj;
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lo;
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lp;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ao;
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base_aux;
    internal struct go;
}

[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct dl;

internal partial class Module1
{
    internal static unsafe void ctx(std.le.iterator* Argument, int _Pnode, std.le* _Plist)
    {
        *(int*)Argument = (int)_Plist;
        *(int*)((nint)Argument + 4) = _Pnode;
    }

    internal static unsafe void csj(std.lf.iterator* Argument, int _Pnode, std.lf* _Plist)
    {
        ctx((std.le.iterator*)Argument, _Pnode, (std.le*)_Plist);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bfh(std._Iterator_base_aux* Argument)
    {
        return *(int*)Argument != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bfg(std._Iterator_base_aux* Argument, std._Iterator_base_aux* _Right)
    {
        return *(int*)Argument == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cua(std.le.const_iterator* Argument, std.le.const_iterator* _Right)
    {
        return csm((std.lf.const_iterator*)Argument, (std.lf.const_iterator*)_Right);
    }

    internal static unsafe std.lh* cty(std.le.iterator* Argument)
    {
        return cvd((std.ln._Node*)*(int*)((nint)Argument + 4));
    }

    internal static unsafe std.lj* cue(std.lf.const_iterator* Argument)
    {
        return (std.lj*)(*(int*)((nint)Argument + 4) + 12);
    }

    internal static unsafe std.go* cuh(std.dg.iterator* Argument)
    {
        return (std.go*)*(int*)((nint)Argument + 4);
    }

    /// <summary>
    /// Steps to the next node in key order: the leftmost node of the right subtree, else the first
    /// parent reached from its left. A node of std.lf has its isnil byte at +21; stepping from the
    /// end (the head) is an invalid parameter.
    /// </summary>
    internal static unsafe void cud(std.lf.const_iterator* Argument)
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

    internal static unsafe std.ln._Node** cvc(int _Pnode)
    {
        return (std.ln._Node**)(_Pnode + 4);
    }

    internal static unsafe std.lh* cvd(std.ln._Node* _Pnode)
    {
        return (std.lh*)((nint)_Pnode + 12);
    }

    internal static unsafe int* ctf(std.lh* Argument)
    {
        return (int*)Argument;
    }

    internal static unsafe std.ln._Node** cto(std.lf* Argument)
    {
        return (std.ln._Node**)*(int*)((nint)Argument + 24);
    }

    internal static unsafe int cvj(std.le* Argument, int* _Keyval)
    {
        return FindBound(Argument, _Keyval, true);
    }

    internal static unsafe void cvi(std.le* Argument, std.lo* _Result, int* _Keyval)
    {
        ctx((std.le.iterator*)_Result, cvj(Argument, _Keyval), Argument);
        ctx((std.le.iterator*)((nint)_Result + 8), FindBound(Argument, _Keyval, false), Argument);
    }

    internal static unsafe void cvi(std.le* Argument, std.lp* _Result, int* _Keyval)
    {
        cvi(Argument, (std.lo*)_Result, _Keyval);
    }

    /// <summary>
    /// Walks from the root to the first node whose key is not less than the key (withKey) or is
    /// greater than it (not withKey); the head when there is none. The links are 32-bit.
    /// </summary>
    private static unsafe int FindBound(std.le* Argument, int* _Keyval, bool withKey)
    {
        int result = *(int*)((nint)Argument + 24);
        var node = (std.ln._Node*)*(int*)cte(Argument);
        while (*csw(node) == 0)
        {
            if (*csx(node) < *_Keyval || (!withKey && *csx(node) == *_Keyval))
            {
                node = (std.ln._Node*)*(int*)csz(node);
            }
            else
            {
                result = (int)node;
                node = (std.ln._Node*)*(int*)csy(node);
            }
        }
        return result;
    }
}
