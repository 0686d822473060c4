using System;
using System.Runtime.InteropServices;

/// <summary>The interpreter's state, opaque to the viewer.</summary>
internal struct mrb_state;

/// <summary>An mruby value: one word (mruby 3.1's word boxing on 64 bits).</summary>
internal struct mrb_value
{
    internal nint w;
}

internal partial class Module1
{
    [DllImport("mruby")]
    internal static extern unsafe mrb_state* mrb_open();

    [DllImport("mruby")]
    internal static extern unsafe nint mrb_module_get(mrb_state* mrb, string name);

    [DllImport("mruby")]
    internal static extern unsafe void mrb_define_method(mrb_state* mrb, nint cla, string name, nint func, int aspec);

    [DllImport("mruby")]
    private static extern unsafe mrb_value mrb_load_string(mrb_state* mrb, sbyte* s);

    [DllImport("mruby")]
    private static extern unsafe mrb_value mrb_inspect(mrb_state* mrb, mrb_value obj);

    [DllImport("mruby")]
    private static extern unsafe sbyte* mrb_string_value_ptr(mrb_state* mrb, mrb_value str);

    [DllImport("mruby")]
    private static extern unsafe nint mrb_string_value_len(mrb_state* mrb, mrb_value str);

    /// <summary>MRB_ARGS_ANY(): a method that takes any arguments.</summary>
    internal const int AnyArguments = 1 << 12;

    /// <summary>The exc field of mrb_state in mruby 3.1 on 64 bits.</summary>
    private const int ExceptionOffset = 48;

    /// <summary>The gc.arena_idx field of mrb_state in mruby 3.1 on 64 bits.</summary>
    private const int ArenaIndexOffset = 228;

    internal static mrb_value mrb_nil_value()
    {
        return default;
    }

    internal static mrb_value mrb_fixnum_value(int n)
    {
        return new mrb_value { w = ((nint)n << 1) | 1 };
    }

    /// <summary>
    /// Runs the command in the interpreter whose block holds its mrb_state*. An exception goes into
    /// errmsg as mrb_inspect gives it and is cleared, and 1 is returned; else 0. The GC arena is
    /// restored, so that nothing the command made stays protected from the collector.
    /// </summary>
    internal static unsafe int RunInInterpreter(int interp, sbyte* command, std.basic_string* errmsg)
    {
        mrb_state* mrb = *(mrb_state**)interp;
        int* arenaIndex = (int*)((nint)mrb + ArenaIndexOffset);
        int arena = *arenaIndex;
        mrb_load_string(mrb, command);
        nint* exc = (nint*)((nint)mrb + ExceptionOffset);
        if (*exc == 0)
        {
            *arenaIndex = arena;
            return 0;
        }
        mrb_value inspected = mrb_inspect(mrb, new mrb_value { w = *exc });
        sbyte* text = mrb_string_value_ptr(mrb, inspected);
        *exc = 0;
        int length = (int)mrb_string_value_len(mrb, inspected);
        free(*(int*)errmsg);
        *(int*)errmsg = malloc(length + 1);
        new ReadOnlySpan<byte>(text, length).CopyTo(new Span<byte>((void*)*(int*)errmsg, length));
        *(int*)((nint)errmsg + 4) = length;
        *arenaIndex = arena;
        return 1;
    }
}
