/*
 * Defines six serializable phase values, numbered from zero in order.
 */
using UnityEngine;
using System;

[Serializable]
public enum MousePhase {
	/// <summary>
	/// Idle is zero, so unset fields default to it.
	/// </summary>
	Idle,
	Began,
	Stationary,
	Moved,
	Ended,
	Cancelled
}
