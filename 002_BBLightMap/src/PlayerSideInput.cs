/*
 * Builds one side's input as a bit mask during a frame and publishes it on each OnFrame call.
 * Button callbacks set or clear held-state bits or add signal bits, the pad swipe methods select
 * exactly one of four pad directions, and OnFrame adds flicks from the TouchFlicker singleton that
 * pass the side filter. OnFrame then copies the mask to Mask and MaskBtnOnly and strips the signal
 * bits, so readers see a finished frame and a signal appears in one published copy only, while
 * held states carry over.
 */
using UnityEngine;
using BBTouch;

public class PlayerSideInput : MonoBehaviour
{
    /// <summary>
    /// All accepts flicks from every side; any other value accepts only touches on that side.
    /// </summary>
    [SerializeField]
    SideType    sideFilter_;
    // hashmask to command threads
    int     maskReadable_;
    int     maskBtnOnlyReadable_;
    // hashmask commands
    int     mask_;
    int     maskBtnOnly_;
    /// <summary>
    /// Every write goes through this setter, which keeps maskBtnOnly_ equal to the mask without pad
    /// bits; a compound |= reads mask_, changes it and recomputes both.
    /// </summary>
    int     MaskThisFrame
    {
        get { return mask_; }
        set {
            mask_ = value;
            maskBtnOnly_ = value & ~APlayerInput.PadMask;
        }
    }

    public int Mask { get { return maskReadable_; } }
    public int MaskBtnOnly { get { return maskBtnOnlyReadable_; } }

    void Awake()
    {
        // The mask starts with only Released_Pad_Up, the bit Neutral_Pad also restores.
        MaskThisFrame = 0;
        MaskThisFrame |= (int)APlayerInput.SigType.Released_Pad_Up;
    }

    public void OnClear()
    {
        MaskThisFrame = 0;
        MaskThisFrame |= (int)APlayerInput.SigType.Released_Pad_Up;
    }


    public void On_Signal( APlayerInput.SigType sig ) 
    {
        // Accepts only values with a bit inside SigMask, while On_State accepts only values with
        // none, so signals and held states use separate bits of one mask.
        if ( (APlayerInput.SigMask & (int)sig) == 0 )
            return;
            
        MaskThisFrame |= (int)sig;
    }

    public void On_State( APlayerInput.SigType state, bool add )
    {
        if ( (APlayerInput.SigMask & (int)state) != 0 )
            return;

        if ( add )
            MaskThisFrame |= (int)state;
        else
            MaskThisFrame &= ~(int)state;
    }

    public void Press_Charge()
    {
    }

    public void Click_Provoke()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Provoke;
    }

    public void Click_Ultimate()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_Ultimate;
    }
    public void Press_Ultimate()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_Ultimate;
    }

    public void Click_Berserk()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_Berserk;
    }

    public void Grab_Press()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_Grab;
    }
    public void Grab_Release()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pressed_Grab;
    }

    public void Click_AttackA()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Click_AttackA;
    }
    public void Press_AttackA()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_AttackA;
    }
    /// <summary>
    /// Release of A also raises Released_AttackA; the B and Defense releases only clear their
    /// pressed bit.
    /// </summary>
    public void Release_AttackA()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pressed_AttackA;
        MaskThisFrame |= (int)APlayerInput.SigType.Released_AttackA;
    }

    public void Click_AttackB()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Click_AttackB;
    }
    public void Press_AttackB()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_AttackB;
    }
    public void Release_AttackB()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pressed_AttackB;
    }

    public void Click_Defense()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Defense;
    }
    public void Press_Defense()
    {
        MaskThisFrame |= (int)APlayerInput.SigType.Pressed_Defense;
    }
    public void Release_Defense()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pressed_Defense;
    }

    /// <summary>
    /// Each public swipe turns a quarter turn counterclockwise: up selects left, down selects
    /// right, left selects down and right selects up, matching the flick mapping in OnFrame.
    /// </summary>
    public void SwiftUp_Pad()
    {
        _SwiftLeft_Pad();
    }
    public void SwiftDown_Pad()
    {
        _SwiftRight_Pad();        
    }
    public void SwiftLeft_Pad()
    {
        _SwiftDown_Pad();        
    }
    public void SwiftRight_Pad()
    {
        _SwiftUp_Pad();        
    }


    /// <summary>
    /// Clears all four pad directions and raises Released_Pad_Up, leaving button bits untouched.
    /// </summary>
    public void Neutral_Pad()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Down;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Left;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Right;

        MaskThisFrame |= (int)APlayerInput.SigType.Released_Pad_Up;
    }

    /// <summary>
    /// Each _Swift method clears Released_Pad_Up and the other three directions, then sets its own
    /// direction, its Click_Pad bit and Swift_Pad; calling it twice leaves the mask as after one
    /// call.
    /// </summary>
    void _SwiftUp_Pad()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Released_Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Down;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Left;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Right;
        MaskThisFrame |= (int)APlayerInput.SigType.Pad_Up;
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Pad_Up;
        MaskThisFrame |= (int)APlayerInput.SigType.Swift_Pad;
    }
    void _SwiftDown_Pad()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Released_Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Left;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Right;
        MaskThisFrame |= (int)APlayerInput.SigType.Pad_Down;
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Pad_Down;
        MaskThisFrame |= (int)APlayerInput.SigType.Swift_Pad;
    }
    void _SwiftLeft_Pad()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Released_Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Down;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Right;
        MaskThisFrame |= (int)APlayerInput.SigType.Pad_Left;
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Pad_Left;
        MaskThisFrame |= (int)APlayerInput.SigType.Swift_Pad;
    }
    void _SwiftRight_Pad()
    {
        MaskThisFrame &= ~(int)APlayerInput.SigType.Released_Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Up;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Down;
        MaskThisFrame &= ~(int)APlayerInput.SigType.Pad_Left;
        MaskThisFrame |= (int)APlayerInput.SigType.Pad_Right;
        MaskThisFrame |= (int)APlayerInput.SigType.Click_Pad_Right;
        MaskThisFrame |= (int)APlayerInput.SigType.Swift_Pad;
    }

    public void OnFrame()
    {
        foreach ( var v in MonoSingleton_Scene<BBTouch.TouchFlicker>.instance.TouchList )
        {
            if ( sideFilter_ == v.Side || sideFilter_ == SideType.All ) {
                switch (v.Direction) {
                    case DirType.Up:    MaskThisFrame |= (int)APlayerInput.SigType.Flick_Left; break;
                    case DirType.Down:  MaskThisFrame |= (int)APlayerInput.SigType.Flick_Right; break;
                    case DirType.Left:  MaskThisFrame |= (int)APlayerInput.SigType.Flick_Down; break;
                    case DirType.Right: MaskThisFrame |= (int)APlayerInput.SigType.Flick_Up; break;
                    default: break;
                }
            }
        }

        // Publishing happens after the flicks are added and before signal bits are stripped, so
        // the published copy includes this frame's flicks and signals; between OnFrame calls, Mask
        // keeps the previous value.
        maskReadable_ = mask_;
        maskBtnOnlyReadable_ = maskBtnOnly_;

        // Held-state bits outside SigMask carry into the next frame.
        MaskThisFrame &= ~APlayerInput.SigMask;
    }
    
}
