/*
 * Writes the win or fired message to the result text, then commits it.
 */
using UnityEngine;

public class PointsController : MonoBehaviour 
{
	public tk2dTextMesh resultText;

	public void CompleteGame(bool won) 
	{
		resultText.text = won ? "Well done!" : "You're fired!";
		resultText.Commit();
	}
}
