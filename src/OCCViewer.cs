using System.Runtime.InteropServices;

/// <summary>The viewer: +0 its interactive context, +8 its view, +80 its interpreter.</summary>
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct OCCViewer;

internal partial class Module1
{
    /// <summary>The viewer whose script runs; the script commands reach it only through here.</summary>
    internal static unsafe OCCViewer* CurrentViewer;

    private unsafe delegate mrb_value ScriptCommand(mrb_state* mrb, mrb_value self);

    /// <summary>The script commands, kept alive for as long as the interpreter may call them.</summary>
    private static readonly unsafe ScriptCommand[] ScriptCommands = { update, redraw, reset, debug2 };

    /// <summary>
    /// Creates the viewer: its interactive context and its view, and an interpreter whose Kernel has
    /// the script commands update, redraw, reset and debug2 (any arguments).
    /// </summary>
    internal static unsafe OCCViewer* CreateViewer()
    {
        var viewer = (OCCViewer*)malloc(sizeof(OCCViewer));
        AssignStandardTransient((Handle_Standard_Transient*)viewer, (Standard_Transient*)malloc(sizeof(AIS_InteractiveContext)));
        AssignStandardTransient((Handle_Standard_Transient*)((nint)viewer + 8), (Standard_Transient*)malloc(sizeof(V3d_View)));
        mrb_state* mrb = mrb_open();
        nint kernel = mrb_module_get(mrb, "Kernel");
        foreach (ScriptCommand command in ScriptCommands)
        {
            mrb_define_method(mrb, kernel, command.Method.Name, Marshal.GetFunctionPointerForDelegate(command), AnyArguments);
        }
        int interp = malloc(sizeof(mrb_state*));
        *(mrb_state**)interp = mrb;
        *(int*)((nint)viewer + 80) = interp;
        return viewer;
    }
}
