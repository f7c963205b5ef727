using UnityEngine;

[System.Serializable]
public class AnimatedTextures : MonoBehaviour{
	public int uvAnimationTileX = 24; //Here you can place the number of columns of your sheet.
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10.0f;
	
	
	// Update is called once per frame
	public virtual void Update () {
		    // Frames step left to right, then top to bottom. With 24x1 at 10 fps, time 2.5 gives
		    // 25 % 24, which is frame 1.
		    int index = (int)(Time.time * framesPerSecond);
    //repeat when exhausting all frames
    index = index % (uvAnimationTileX * uvAnimationTileY);
 
    // Size of every tile
    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
 
    //Calculate current tile offset
    int u = index % uvAnimationTileX;
    int v = index / uvAnimationTileX; 
 
    // V is flipped because texture offsets count from the bottom; with one row, the offset y is 0.
    Vector2 offset = new Vector2 (u * size.x, 1.0f - size.y - v * size.y);
 
    renderer.material.SetTextureOffset ("_MainTex", offset);
    renderer.material.SetTextureScale ("_MainTex", size);
	}
	public virtual void Main () {}
}
