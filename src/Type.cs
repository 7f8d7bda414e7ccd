/// <summary>
/// Shared enumerations for animation kinds, game state, power types, help topics, sound buttons,
/// directions, board layout, movement paths, gravity, piece spawning, effects and transform
/// properties. None gives explicit values, so each member's number is its position counted from
/// zero.
/// </summary>
public enum animType
{
	GLOBALDESTROY,
	NOMOREMOVES,
	ARROWH,
	ARROWV,
	ARROWVH,
	ARROWTX,
	STAR,
	RAINBOW,
	BOMB,
	ARROWTRBL,
	ARROWTLBR,
	ROCKHIT,
	LOCKHIT ,
	ICEHIT  ,
	SHADEHIT,
	CONVERTSPEC,
	TREASURECOLLECTED,
	FINDKEY,
	
}
/// <summary>
/// Differs from animType above only by letter case, and C# treats the two names as separate types.
/// </summary>
public enum AnimType
{
    ZOOMINOUT,
    UPDOWN,
    LEFTRIGHT,
    BOUNCE,
    ROTATE,
    LEFTRIGHTORUPDOWN,
    POPUPEFFECT
}
public enum GameState
{
    GameActive ,
    GameFinalizing,
    GameOver,
    
	
}
/// <summary>
/// NONE comes first, so it is the zero value a default PowerType field holds.
/// </summary>
public enum PowerType
{

	NONE,
	POWH,
	POWV,
	POWT,
	POW5,
	POW6,

}

public enum HelpOf
{
	THREE_MATCH,
	HORIZONTAL,
	VERTICAL,
	HORIZONTAL_USE,
	VERTICAL_USE,
	T_SHAPE,
	L_SHAPE,
	TORL_USE,
	FIVEPOWER,
	FIVEPOWER_USE,
	HORIZ_VERT_MERGE,
	HORIZ_T_MERGE,
	VERT_T_MERGE,
	FIVE_H_MERGE,
	FIVE_V_MERGE,
	FIVE_T_MERGE,
}
public enum soundButtonType
{
    FX_ON,
    FX_OFF,
    MUSIC_ON,
    MUSIC_OFF
};

public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ
}

public enum BoardType{
    Square,
    Hexagon
}
public enum SquareMode
{
    CrossType,
    Box9x9Type,
}

public enum BoardDirection
{
	Top,
	Bottom,
	Left,
	Right,
	BottomRight,
	BottomLeft,
	TopLeft,
	TopRight,
}

public enum MovePath
{
	Linear,
	Perabolic,
	Perabolic2,
	Perabolic3
}

public enum Gravity
{
    UP,
    DOWN,
    LEFT,
    RIGHT,
}

/// <summary>
/// Repeats Gravity's four members in the same order and adds four diagonals, so UP to RIGHT share
/// values 0 to 3, though the types stay distinct.
/// </summary>
public enum Check
{
    UP,
    DOWN,
    LEFT,
    RIGHT,
    TopRight,
    TopLeft,
    BottomLeft,
    BottomRight
}
public enum NewPieceMethod
{
	Appear,
	FallByGravity,
}

public enum EffectType
{
    XYINVERSE,
    XYPROPORTION,
    JELLYEFFECT, 
    HEARTBEAT,
}

public enum TransformProperty
{
    POSITION,
    ROTATION,
    SCALE,
}
