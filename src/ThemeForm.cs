using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

// Utilities > Themes: picks the colours of the theme's colour pairs (by their names, ThemeSettings.GetColorsByName)
// and its grid font; Save writes the theme file and reads it back, Reload reads it; the open grids take the colours.
public sealed class ThemeForm : BaseForm
{
	private ListBox pairList;
	private Label sampleLabel, fontLabel, statusLabel;
	private Button backButton, foreButton, fontButton, saveButton, reloadButton;

	public ThemeForm(MainForm mainForm)
	{
		owner = mainForm;
		Text = StringTable.Get(587935733);
		Name = "ThemeForm";
		ClientSize = new Size(390, 230);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		pairList = new ListBox { Name = "pairList", Location = new Point(8, 8), Size = new Size(150, 212) };
		foreach (FieldInfo field in typeof(ThemeSettings).GetFields())
		{
			if (field.FieldType == typeof(ColorPair))
			{
				pairList.Items.Add(field.Name);
			}
		}
		pairList.SelectedIndexChanged += (sender, e) => ShowTheme();
		sampleLabel = new Label { Name = "sampleLabel", Location = new Point(168, 8), Size = new Size(212, 40), Text = "AaBb 123.45", TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
		backButton = NewButton("backButton", "Background...", 168, 56, OnBackButtonClick);
		foreButton = NewButton("foreButton", "Foreground...", 278, 56, OnForeButtonClick);
		fontButton = NewButton("fontButton", "Grid Font...", 168, 90, OnFontButtonClick);
		fontLabel = new Label { Name = "fontLabel", Location = new Point(168, 120), Size = new Size(212, 30) };
		saveButton = NewButton("saveButton", "Save", 168, 156, OnSaveButtonClick);
		reloadButton = NewButton("reloadButton", "Reload", 278, 156, OnReloadButtonClick);
		statusLabel = new Label { Name = "statusLabel", Location = new Point(168, 190), Size = new Size(212, 30) };
		Controls.AddRange(new Control[] { pairList, sampleLabel, backButton, foreButton, fontButton, fontLabel, saveButton, reloadButton, statusLabel });
		Paint += MainForm.PaintBackground;
		pairList.SelectedIndex = 0;
	}

	private Button NewButton(string name, string text, int x, int y, EventHandler click)
	{
		Button button = new Button { Name = name, Text = text, Location = new Point(x, y), Size = new Size(102, 26) };
		button.Click += click;
		return button;
	}

	private ColorPair SelectedPair => owner.Theme.GetColorsByName((string)pairList.SelectedItem);

	private void ShowTheme()
	{
		ColorPair pair = SelectedPair;
		sampleLabel.BackColor = pair.Background;
		sampleLabel.ForeColor = pair.Foreground;
		sampleLabel.Font = owner.Theme.TitleFont;
		fontLabel.Text = owner.Theme.FontToString(owner.Theme.TitleFont);
	}

	private Color PickColor(Color color)
	{
		using (ColorDialog dialog = new ColorDialog { Color = color, FullOpen = true })
		{
			return dialog.ShowDialog(this) == DialogResult.OK ? dialog.Color : color;
		}
	}

	private void OnBackButtonClick(object sender, EventArgs e)
	{
		ColorPair pair = SelectedPair;
		pair.SetColors(PickColor(pair.Background), pair.Foreground);
		ShowTheme();
	}

	private void OnForeButtonClick(object sender, EventArgs e)
	{
		ColorPair pair = SelectedPair;
		pair.SetColors(pair.Background, PickColor(pair.Foreground));
		ShowTheme();
	}

	private void OnFontButtonClick(object sender, EventArgs e)
	{
		using (FontDialog dialog = new FontDialog { Font = owner.Theme.TitleFont })
		{
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				owner.Theme.TitleFont = dialog.Font;
			}
		}
		ShowTheme();
	}

	private void OnSaveButtonClick(object sender, EventArgs e)
	{
		owner.Theme.Save();
		OnReloadButtonClick(sender, e);
		statusLabel.Text = "Saved to " + StringTable.Get(587927903);
	}

	private void OnReloadButtonClick(object sender, EventArgs e)
	{
		owner.Theme.Load();
		owner.ApplyThemeToScreens();
		ShowTheme();
		statusLabel.Text = "Loaded from " + StringTable.Get(587927903);
	}
}
