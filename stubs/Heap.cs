// Stand-in for the C runtime's heap of the 32-bit program: every native object lives in one region
// mapped below 2 GB, so that its address fits the int fields and handles that the viewer's code reads.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("libc", EntryPoint = "mmap")]
    private static extern nint MapMemory(nint address, nint length, int protection, int flags, int descriptor, nint offset);

    private const int HeapSize = 0x4000000;
    private static readonly object HeapLock = new object();
    private static int heapNext, heapEnd, heapFreeList;

    /// <summary>
    /// Maps the region at the first free one of 0x10000000, 0x20000000, … below 2 GB (read and write,
    /// private, anonymous, and never over a mapping that is there already).
    /// </summary>
    private static void MapHeap()
    {
        for (long address = 0x10000000; address + HeapSize <= 0x80000000L; address += 0x10000000)
        {
            if (MapMemory((nint)address, HeapSize, 3, 0x2 | 0x20 | 0x100000, -1, 0) == (nint)address)
            {
                heapNext = (int)address;
                heapEnd = (int)(address + HeapSize);
                return;
            }
        }
        throw new OutOfMemoryException("no region below 2 GB could be mapped for the native heap");
    }

    /// <summary>
    /// A zeroed block, 8-byte aligned; its size stands in the word before it. A freed block is taken
    /// again when it is large enough (first fit), else the region grows.
    /// </summary>
    internal static unsafe int malloc(int size)
    {
        size = (Math.Max(size, 4) + 7) & ~7;
        lock (HeapLock)
        {
            if (heapEnd == 0)
            {
                MapHeap();
            }
            int previous = 0, block = heapFreeList;
            while (block != 0 && *(int*)(block - 4) < size)
            {
                previous = block;
                block = *(int*)block;
            }
            if (block != 0)
            {
                if (previous == 0)
                {
                    heapFreeList = *(int*)block;
                }
                else
                {
                    *(int*)previous = *(int*)block;
                }
            }
            else
            {
                if (heapNext + 8 + size > heapEnd)
                {
                    throw new OutOfMemoryException("the native heap is full");
                }
                block = heapNext + 8;
                heapNext = block + size;
                *(int*)(block - 4) = size;
            }
            new Span<byte>((void*)block, *(int*)(block - 4)).Clear();
            return block;
        }
    }

    internal static unsafe void free(int p)
    {
        if (p == 0)
        {
            return;
        }
        lock (HeapLock)
        {
            *(int*)p = heapFreeList;
            heapFreeList = p;
        }
    }

    /// <summary>The C runtime's invalid-parameter handler: ends the call.</summary>
    internal static void _invalid_parameter_noinfo()
    {
        throw new InvalidOperationException("invalid parameter");
    }
}
