/*
 * Declares two serializable int-backed enums whose members have explicit values starting at zero.
 */
using System;

[Serializable()]
public enum CharacterState : int {
    
    Idle = 0,
    
    Walking = 1,
    
    Trotting = 2,
    
    Running = 3,
    
    Jumping = 4,
}

[Serializable()]
public enum MovementTransferOnJump : int {
    
    None = 0,
    
    InitTransfer = 1,
    
    PermaTransfer = 2,
    
    PermaLocked = 3,
}
