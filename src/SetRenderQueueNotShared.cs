/*
 * Sets the render queue on this object's own material instances rather than on shared assets. The
 * queues array sets each material slot by index in turn.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[AddComponentMenu("Effects/SetRenderQueue")]
public class SetRenderQueueNotShared : MonoBehaviour {
    
	public int queue;
	public int[] queues = null;

    protected void Start()
	{
		// Set Queue
		OnSetRenderQueue ();
	}
    
	protected void OnSetRenderQueue()
    {
		// If queues is null, the method returns before queue is applied as well.
		if (renderer == null || renderer.material == null || queues == null) {
			return;			
		}

		// Set Renderer
  		renderer.material.renderQueue = queue;	
		
		// Set Materials
		for (int i = 0; i < queues.Length && i < renderer.materials.Length; i++) {
			// The loop stops at the shorter of the two arrays, so extra entries on either side are
			// ignored.
			renderer.materials[i].renderQueue = queues[i];
		}
    }
}
