/*
 * Declares the game's shared enumerations and callback delegate signatures in the global
 * namespace, with no logic or state of its own. Members without explicit values are numbered from
 * 0 in declaration order, so inserting a member renumbers every member after it.
 */
using UnityEngine;
using System;

public enum GameMode
{
    CompetitiveMode = 0,
    /// <summary>
    /// Members after CompetitiveMode continue 1, 2, 3 and so on, so BreakBomb is 7.
    /// </summary>
    ZombieMode,
    EliteMode,
    SniperMode,
    KnifeMode,
    MixedMode,
    HostageRescue,
    BreakBomb
};

public enum DIE
{
    /// <summary>
    /// Because None is 0, an unassigned field of this type reads as None.
    /// </summary>
    None = 0,
    Die_Crouch_AK47,
    Die_Crouch_ShotGun,
    Die_FrontDown,
    Die_BackDown,
    Die_LeftDown,
    Die_RightDown,
}
public enum IDLE
{
    None = 0,
    Walk_Free,
    Idle_Stand1,
    Idle_Stand2_ShotGun,
    RUN_ShotGun,
    Walk_Free2,
    Idle_Stand12,
    Walk_Free_AK47,
    RUN_AK47
}
public enum HIDE
{
    None = 0,
    Hide_Stand_Walk_AK47,
    RUN_AK47,
    Hide_Stand_Walk_ShotGun,
    RUN_ShotGun,
}
public enum FINDINGPLAYER
{
    None = 0,
    /// <summary>
    /// These members repeat the names and values of HIDE, 0 through 4.
    /// </summary>
    Hide_Stand_Walk_AK47,
    RUN_AK47,
    Hide_Stand_Walk_ShotGun,
    RUN_ShotGun,
}
public enum FIGHTING
{
    None = 0,
    Hide_Stand_Walk_AK47,
    Hide_Stand_Walk_ShotGun,
    Walk_ShootFront_AK47,
    Run_ShootFront_AK47,
    RUN_AK47,
    Stand_ShootFront_AK47,
    Crouch_ShootFront_AK47,
    Walk_ShootFront_ShotGun,
    Run_ShootFront_ShotGun,
    RUN_ShotGun,
    Stand_ShootFront_ShotGun,
    Crouch_ShootFront_ShotGun,
    Walk_ShootUp_Ak47,
    Run_ShootUp_AK47,
    RUN_AK472,
    Stand_ShootUp_AK47,
    Crouch_ShootUp_Ak47,
    Walk_ShootUp_ShotGun,
    Run_ShootUp_ShotGun,
    RUN_ShotGun2,
    Stand_StootUp_ShotGun,
    Crouch_ShootUp_ShotGun,
}
public enum GUNS
{
    /// <summary>
    /// GUNS has no zero-valued None, so an unassigned field holds G36C (0), while NULL is 9.
    /// </summary>
    G36C,
    RSASS,
    MP7,
    SL8G,
    ACR,
    M590,
    AWP,
    deagle,
    BOMB,
    NULL
}

// 3 new state for guards
public enum GangsterStateS
{
    Idle,   // nothing to do just idle
    ReadyFight,   // idle and ready, when the gun type is AK47
    Hide,   // hiding when the gun type is shotgun 
    Fighting,   // fighting
    FindingPlayer, // find my enemy
    Reload, // reload
    Die
};
public enum HostageRoleState
{
    Stand,
    Up,
    Down,
    Walk,
}
/// <summary>
/// GAMEPLAY is 0, so an unassigned GameState field reads as GAMEPLAY, not NONE.
/// </summary>
public enum GameState {
    GAMEPLAY,
    MAP,
    WEAPON,
    EQUIP,
    SHOP2,
    Attribute,
    QGAMEOVER,
    RECOMMANDEQUIPED,
    SETTING,
    LEVEL,
    MODE,
    QAICOUNTSETTING,
    PAUSE,
    PROGRESS,
    UPGRADEDEFENSE,
    SHOPCOINS,
    LEVELSELECT,
    UPGRADETJ,
    WPTJ,
    GIFT,
    KEFU,
    EXCHANGE,
    NEWPGIFT,
    MENU,
    LEVELINFO,
    EXIT,
    RATE,
    SHOP,
    PRE,
    GOLDEN,
    SET,
    COST,
    NATURE,
    LEVELINFOR,
    WEAPONINFOR,
    GAME,
    GAMEPAUSE,
    BALANCE,
    UPDATE,
    CODE,
    RANK,
    DEFENSE,
    LOADING,
    IAPSHOP,
    NONE,
}

public enum GunType {
    AK47,
    ShotGun
};
public enum CrossFireState{
    NO_CrossFire,
    CrossFire
};

public enum GType
{
    GTAK47,
    GTM4,
    GTSNIPER,
    GTKNIFE
}
public delegate void Callback();
/// <summary>
/// A second one-argument delegate cannot also be named Callback&lt;T&gt;, so the void form takes a
/// separate name.
/// </summary>
public delegate void CallbackNoRet<T>(T arg1);
/// <summary>
/// The return type is the same as the argument type.
/// </summary>
public delegate T Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
