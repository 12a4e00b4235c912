/*
 * Word-wraps text for a TextMesh by rendering ever longer text and measuring its width. It starts
 * a new line before any word that would exceed the given width.
 */
using UnityEngine;

public static class MeshTextBreaker {

	public static string breakTextToMatchWidth(string text, TextMesh mesh, float width)
	{
		string newString=string.Empty;
		
		string testString=string.Empty;
		
		string[] splits=text.Split(new char[]{' '});
		
		for(int i=0;i<splits.Length;i++)
		{	
			testString+=splits[i] + " ";
			
			// Leaves mesh.text changed, so callers must assign the returned string.
			mesh.text=testString;
			
			//We need to set rotation to default,because the width of text is calculated differently if text is rotated.
			Vector3 initialRotation=mesh.transform.eulerAngles;
			mesh.transform.eulerAngles=new Vector3(0.0f,0.0f,0.0f);
			
			float currentWidth=mesh.renderer.bounds.size.x;
			
			//Reset the rotation to the initial value.
			mesh.transform.eulerAngles=initialRotation;
			
			if(currentWidth>width)
			{
				// Measuring restarts from the word that overflowed.
				testString=splits[i] + " ";
				
				newString+="\n"+splits[i] + " ";
			}
			else
			{
				newString+=splits[i] + " ";
			}
		}
		
		return newString;
	}
}
