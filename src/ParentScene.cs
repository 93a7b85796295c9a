/*
 * Base for screens that are switched on and off through turnOn and turnOff.
 */
using UnityEngine;

public abstract class ParentScene : MonoBehaviour {
	public abstract void turnOn();
	public abstract void turnOff();
}
