using UnityEngine;

public class RandomCarTexture : MonoBehaviour {
	public Texture2D  Tex1, Tex2, Tex3, Tex4, Tex5;

	// Use this for initialization
	void Start () {
		// Integer Range excludes 6, giving 1 to 5.
		int Value = Random.Range(1,6);
			if(Value == 0)
				Value = 1;
			if(Value == 6)
				Value = 5;
			Debug.Log(Value);
			// Fields are looked up by name, so renaming Tex1..Tex5 breaks this.
			renderer.material.mainTexture=(Texture2D)this.GetType().GetField("Tex"+Value).GetValue(this);
	}

}
