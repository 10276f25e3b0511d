/*
 * Lets an implementer hand back two floats, steer and speed, through out parameters.
 */
using UnityEngine;

public interface IBikeController{
	void control( out float steer, out float speed);
}
