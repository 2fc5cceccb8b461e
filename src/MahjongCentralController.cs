/*
 * Drives the four-direction indicator in the table centre. Init maps each text renderer to a
 * direction material. StartLighting marks one seat by showing its text decal, flashing its glow
 * bar once and pulsing its light tint. StartCountdown shows a digit countdown that steps once per
 * second on sprite renderers. Coroutines are started and stopped by name string, so a new
 * StartLighting or StartCountdown cancels the running one first. The effects change Material
 * colors, so they show on every renderer using those materials. StopAll returns tints to
 * transparent and glow alpha to zero.
 */
using UnityEngine;
using System.Collections;

public class MahjongCentralController : MonoBehaviour {
	public Sprite[] textTexutres;
	public MeshRenderer[] textRenders;
	public Transform[] centerTextObjs;
	public Transform[] centerBgObjs;
	public Transform[] centerFlashObjs;
	public Material[] centerTextMats;
	public Material[] centerLightingBarMats;
	public Material[] centerLightingMats;
	public SpriteRenderer[] countdownRenderers;

	/// <summary>
	/// Fully transparent white; lerping toward it fades a light out without shifting its hue.
	/// </summary>
	public Color whiteClear = new Color (1, 1, 1, 0);
	public Color lightingColor = new Color (1, 1, 0.7f);

	public int _dongIndex = 0; // 该位置为东时，其余方向所敲出的方向

	public virtual void Init(int dongIndex)
	{
		_dongIndex = dongIndex;
		for(int i=0;i < textRenders.Length;i++)
		{
			// Rotates the material index by the east seat: with _dongIndex 1, renderer 0 gets
			// material 1 and renderer 3 gets material 0 (4 % 4).
			textRenders[i].sharedMaterial = centerTextMats[(_dongIndex + i) % 4];
		}
	}

	public virtual void StartLighting(int index)
	{
		// StopCoroutine with a string only stops coroutines started with the same string overload,
		// which is why both are started by name below.
		StopCoroutine("Lighting");
		StopCoroutine("LightingBar");
		StartCoroutine("LightingBar",index);
		StartCoroutine("Lighting",index);
		string decalColorName = "_DecalColor";
		for (int i=0;i<centerTextMats.Length;i++)
		{
			// The seat index is rotated by _dongIndex the same way as in Init to find the one text
			// material that stays visible; all others get alpha 0.
			if(i != (index+_dongIndex)%4)
			{
				Color color = centerTextMats[i].GetColor(decalColorName);
				color.a = 0;
				centerTextMats[i].SetColor(decalColorName,color);
			}
		}
		Color indexColor = centerTextMats[(index+_dongIndex)%4].GetColor(decalColorName);
		indexColor.a = 1;
		centerTextMats[(index+_dongIndex)%4].SetColor(decalColorName,indexColor);
	}

	/// <summary>
	/// Plays one flash on the chosen bar. t rises from 0 to 1 at 6 per second (about 0.17 s),
	/// blending from lightingColor to the bar's own color at full alpha. It then falls back at 3
	/// per second (about 0.33 s), and the coroutine ends.
	/// </summary>
	IEnumerator LightingBar(int index)
	{
		string colorNameID = "_GlowColor";
		for (int i=0;i<centerLightingBarMats.Length;i++)
		{
			if(i != index)
			{
				Color clearColor = centerLightingBarMats[i].GetColor(colorNameID);
				clearColor.a = 0;
				centerLightingBarMats[i].SetColor(colorNameID, clearColor);
			}
		}
		Color indexColor = centerLightingBarMats[index].GetColor(colorNameID);
		indexColor.a = 0;
		centerLightingBarMats[index].SetColor(colorNameID, indexColor);
		Color endColor = new Color(indexColor.r, indexColor.g, indexColor.b, 1);
		float t = 0;
		bool forward = true;
		float speed = 3.0f;
		while(true)
		{
			centerLightingBarMats[index].SetColor(colorNameID, Color.Lerp (lightingColor, endColor, t));
			if(forward)
			{
				t += Time.deltaTime * speed * 2;
				if(t >= 1)
				{
					forward = false;
					t = 1;
				}
			}else{
				t -= Time.deltaTime * speed;
				if(t <= 0)
				{
					yield break;
				}
			}
			yield return 0;
		}
	}

	/// <summary>
	/// Pulses the chosen light between lightingColor (t 0) and whiteClear (t 1) at 1.5 per second,
	/// about 1.33 s per full cycle, and runs until stopped by name.
	/// </summary>
	IEnumerator Lighting(int index)
	{
		string colorNameID = "_TintColor";
		for (int i=0;i<centerLightingMats.Length;i++)
		{

			if(i != index)
			{
				centerLightingMats[i].SetColor(colorNameID,whiteClear);
			}
		}
		centerLightingMats[index].SetColor(colorNameID,lightingColor);
		float t = 0;
		bool forward = true;
		float speed = 1.5f;
		while(true)
		{
			centerLightingMats[index].SetColor(colorNameID,Color.Lerp (lightingColor, whiteClear, t));
			if(forward)
			{
				t += Time.deltaTime * speed;
				if(t >= 1)
				{
					forward = false;
					t = 1;
				}
			}else{
				t -= Time.deltaTime * speed;
				if(t <= 0)
				{
					forward = true;
					t = 0;
				}
			}
			yield return 0;
		}
	}

	/// <summary>
	/// Stops all three coroutines and clears the lights, but leaves the text decal alpha set by
	/// StartLighting as it is.
	/// </summary>
	public virtual void StopAll()
	{
		StopCoroutine("Lighting");
		StopCoroutine("LightingBar");
		StopCoroutine("Countdown");
		for (int i=0;i<centerLightingMats.Length;i++)
		{
			centerLightingMats[i].SetColor("_TintColor",whiteClear);
		}
		string colorNameID = "_GlowColor";
		for (int i=0;i<centerLightingBarMats.Length;i++)
		{
			Color indexColor = centerLightingBarMats[i].GetColor(colorNameID);
			indexColor.a = 0;
			centerLightingBarMats[i].SetColor(colorNameID,indexColor);
		}
	}


	public virtual void StartCountdown(int countdown)
	{
		// StopCoutdown also resets light tints and bar glow, so starting a countdown clears that
		// lighting state too.
		StopCoutdown();
		StartCoroutine("Countdown",countdown);
	}

	public virtual void StopCoutdown()
	{
		StopCoroutine("Countdown");
		for (int i=0;i<centerLightingMats.Length;i++)
		{
			centerLightingMats[i].SetColor("_TintColor",whiteClear);
		}
		string colorNameID = "_GlowColor";
		for (int i=0;i<centerLightingBarMats.Length;i++)
		{
			Color indexColor = centerLightingBarMats[i].GetColor(colorNameID);
			indexColor.a = 0;
			centerLightingBarMats[i].SetColor(colorNameID,indexColor);
		}
	}

	/// <summary>
	/// Shows the value, then decrements and waits one second only while the new value is 0 or more.
	/// So 3 shows 3, 2, 1, 0 and ends right after 0 with no final wait.
	/// </summary>
	IEnumerator Countdown(int countdown)
	{
		while(countdown >= 0)
		{
			int remaining = countdown;
			for(int i=0;i < countdownRenderers.Length;i++)
			{
				// Extracts this renderer's digit, most significant first. With 2 renderers and 15,
				// i 0 gives floor(0.1 × 15) = 1 and subtracts 10; i 1 then gives 5. textTexutres
				// is indexed by that digit.
				int index = Mathf.FloorToInt(Mathf.Pow (0.1f,countdownRenderers.Length - 1 - i) * remaining);
				if(index != 0)
				{
					remaining -= Mathf.FloorToInt(Mathf.Pow (10,countdownRenderers.Length - 1 - i)) * index;
				}
				countdownRenderers[i].sprite = textTexutres[index];
			}
			countdown--;
			if (countdown > -1) 
			{
				yield return new WaitForSeconds (1.0f);
			}
		}
	}

	/// <summary>
	/// Editor context-menu entry that sets east to 1 and lights seat 1.
	/// </summary>
	[ContextMenu("Test")]
	void Test()
	{
		Init (1);
		StartLighting (1);
	}
}
