/*
 * Declares two enums, character movement states and jump movement-transfer modes.
 */
using UnityEngine;

public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,	
	Running = 3,
	Jumping = 4,
}

public enum MovementTransferOnJump {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3
}
