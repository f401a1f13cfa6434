/*
 * Spins a texture while loading is true: Update advances the angle each frame, and OnGUI draws the
 * texture rotated about a point centered horizontally and three quarters down the screen.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LoadingSpinner : MonoBehaviour
{
	public bool loading;

	public Texture2D loadingTexture;

	public float size;

	public float rotSpeed;

	private float rotAngle;

	public LoadingSpinner()
	{
		this.size = 250f;
		this.rotSpeed = 400f;
	}

	public void Update()
	{
		if (this.loading)
		{
			// Scaled by frame time, so rotSpeed is in degrees per second.
			this.rotAngle += this.rotSpeed * Time.deltaTime;
		}
	}

	public void OnGUI()
	{
		if (this.loading)
		{
			Vector2 pivotPoint = new Vector2(Screen.width / 2, (Screen.height + Screen.height / 2) / 2);
			GUIUtility.RotateAroundPivot(this.rotAngle % 360f, pivotPoint);
			// The rect is centered on the pivot: on an 800-pixel-high screen the pivot y is 600,
			// and the top is (1200 - 250) / 2 = 475, putting the 250-pixel square's center at 600.
			GUI.DrawTexture(new Rect((Screen.width - this.size) / 2f, (Screen.height + Screen.height / 2 - this.size) / 2f, this.size, this.size), this.loadingTexture);
		}
	}
}
