using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a full-screen image from its colour to clear on load and toward black before loading
/// another scene.
/// </summary>
public class SceneFadeInOut : MonoBehaviour
{
	public float fadeSpeed = 1.5f;
	
	private bool sceneStarting = true;		
	private bool sceneEnding;
	private Image image;					
	
	private void Awake()
	{	
		image = GetComponent<Image>();
	}
	
	private void Update()
	{	
		// If the scene is starting...
		if(sceneStarting)
			// ... call the StartScene function.
			StartScene();
		else if (sceneEnding)
			FadeToBlack();
	}
	
	private void FadeToClear ()
	{
		// Lerp the colour of the image between itself and transparent.
		image.color = Color.Lerp(image.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	private void FadeToBlack()
	{
		// Lerp the colour of the image between itself and black.
		image.color = Color.Lerp(image.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	private void StartScene()
	{
		// Fade the texture to clear.
		FadeToClear();
		// If the texture is almost clear...
		if(image.color.a <= 0.05f)
		{
			// ... set the colour to clear and disable the image.
			image.color = Color.clear;
			// The disabled image stops blocking input once the fade is done.
			image.enabled = false;
			// The scene is no longer starting.
			sceneStarting = false;
		}
	}
	
	
	/// <summary>
	/// Each call fades one step only; the level loads only once a call sees alpha at least 0.95, so
	/// it must be called repeatedly.
	/// </summary>
	public void EndScene(string levelName)
	{
		// Make sure the texture is enabled.
		image.enabled = true;
		// Start fading towards black.
		sceneEnding = true;
		FadeToBlack();
		
		// If the screen is almost black...
		if(image.color.a >= 0.95f)
			Application.LoadLevel(levelName);
	}
}
