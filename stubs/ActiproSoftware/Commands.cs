// Stand-in for the SyntaxEditor control: edit commands, their context, and macro recording and replay.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor.Commands
{
	/// <summary>A command run through EditorView.RaiseEditCommand, as one undo step.</summary>
	public abstract class EditCommand
	{
		public abstract void Execute(EditCommandContext context);
	}

	public class EditCommandContext
	{
		internal EditCommandContext(EditorView view) { View = view; }
		public EditorView View { get; }
		public Document Document { get { return View.Editor.Document; } }
		public Selection Selection { get { return View.Selection; } }
	}

	/// <summary>Commands that steer the recorder; they are never recorded themselves.</summary>
	public abstract class MacroControlCommand : EditCommand
	{
		internal static MacroRecording Recording(EditCommandContext context) { return context.View.Editor.MacroRecording; }
	}

	/// <summary>Starts recording, or stops it and keeps the macro as LastMacroCommand.</summary>
	public class ToggleMacroRecordingCommand : MacroControlCommand
	{
		public override void Execute(EditCommandContext context)
		{
			var r = Recording(context);
			if (r.State == MacroRecordingState.Stopped) { r.Steps = new List<EditCommand>(); r.SetState(MacroRecordingState.Recording); }
			else { r.LastMacroCommand = new MacroCommand(r.Steps); r.SetState(MacroRecordingState.Stopped); }
		}
	}

	public class PauseResumeMacroRecordingCommand : MacroControlCommand
	{
		public override void Execute(EditCommandContext context)
		{
			var r = Recording(context);
			if (r.State == MacroRecordingState.Recording) r.SetState(MacroRecordingState.Paused);
			else if (r.State == MacroRecordingState.Paused) r.SetState(MacroRecordingState.Recording);
		}
	}

	public class CancelMacroRecordingCommand : MacroControlCommand
	{
		public override void Execute(EditCommandContext context)
		{
			var r = Recording(context);
			r.Steps = new List<EditCommand>();
			if (r.State != MacroRecordingState.Stopped) r.SetState(MacroRecordingState.Stopped);
		}
	}

	public class RunMacroCommand : MacroControlCommand
	{
		public override void Execute(EditCommandContext context) { Recording(context).LastMacroCommand?.Execute(context); }
	}

	/// <summary>A recorded macro: its steps replayed in order on the view it runs on.</summary>
	public class MacroCommand : EditCommand
	{
		readonly List<EditCommand> steps;
		internal MacroCommand(List<EditCommand> steps) { this.steps = steps; }
		public override void Execute(EditCommandContext context) { foreach (var step in steps) step.Execute(context); }
	}

	internal class TypingCommand : EditCommand
	{
		readonly char c;
		public TypingCommand(char c) { this.c = c; }
		public override void Execute(EditCommandContext context) { context.View.TypeChar(c); }
	}

	internal class KeyCommand : EditCommand
	{
		readonly Keys keys;
		public KeyCommand(Keys keys) { this.keys = keys; }
		public override void Execute(EditCommandContext context) { context.View.PerformKey(keys); }
	}

	public class MacroRecording
	{
		readonly SyntaxEditor editor;
		internal List<EditCommand> Steps = new List<EditCommand>();
		internal MacroRecording(SyntaxEditor editor) { this.editor = editor; }
		public MacroRecordingState State { get; private set; }
		public EditCommand LastMacroCommand { get; internal set; }
		internal void Record(EditCommand command) { if (State == MacroRecordingState.Recording) Steps.Add(command); }
		internal void SetState(MacroRecordingState state) { State = state; editor.RaiseMacroRecordingStateChanged(); }
	}
}
