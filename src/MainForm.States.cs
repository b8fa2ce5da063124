using System;

public sealed partial class MainForm
{
	private sealed class ClickState
	{
		public MainForm Owner;
		public object Value;
	}
	private sealed class LabelState
	{
		public MainForm Owner;
		public string Text;
	}
	private sealed class GeometryState
	{
		public MainForm Owner;
		public Measurement Source;
		public double OffsetX;
		public double OffsetY;
		public double Scale;
	}
	private sealed class NameState
	{
		public MainForm Owner;
		public string Title;
	}
	public struct PairValue
	{
		public uint Ticks;
		public int Index;
	}
}
