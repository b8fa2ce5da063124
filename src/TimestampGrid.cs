using System;

internal sealed class TimestampGrid
{
	public enum Col
	{
		BuyVol,
		Buy,
		Sell,
		SellVol
	}
	private DateTime[,] stamps;
	private bool[,] flags;
	public TimestampGrid(int rows)
	{
		this.stamps = new DateTime[4, rows + 1];
		this.flags = new bool[4, rows + 1];
		for (int column = 0; column < 4; column++)
		{
			for (int row = 0; row < rows + 1; row++)
			{
				this.stamps[column, row] = DateTime.Now;
				this.flags[column, row] = true;
			}
		}
	}
	public void Mark(int row, TimestampGrid.Col column)
	{
		try
		{
			this.stamps[(int)column, row] = DateTime.Now;
			this.flags[(int)column, row] = true;
		}
		catch
		{
		}
	}
	public void Mark(int row, TimestampGrid.Col column, bool flag)
	{
		try
		{
			this.flags[(int)column, row] = flag;
		}
		catch
		{
		}
	}
	public DateTime GetStamp(int row, TimestampGrid.Col column)
	{
		try
		{
			return this.stamps[(int)column, row];
		}
		catch
		{
			return DateTime.Now;
		}
	}
	public bool GetFlag(int row, TimestampGrid.Col column)
	{
		try
		{
			return this.flags[(int)column, row];
		}
		catch
		{
			return false;
		}
	}
}
