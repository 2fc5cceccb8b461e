/*
 * Applies one font or one color, picked by index from fonts or colors, to every label.
 */
using UnityEngine;

public class SwitchFontController : MonoBehaviour {
	public UILabel[] labels;
	public UIFont[] fonts;
	public Color[] colors;

	public void Switch(int index)
	{
		for (int i = 0; i < labels.Length; i++) 
		{
			labels[i].bitmapFont = fonts[index];
		}
	}

	public void SwitchColor (int index)
	{
		for (int i = 0; i < labels.Length; i++) 
		{
			labels[i].color = colors[index];
		}
	}
}
