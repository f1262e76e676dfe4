/// <summary>
/// Holds prefab names as string constants, so code and assets share one spelling: several brick
/// shapes, four triangle variants numbered 0 to 3, the ball, two arrows and pickup items. Because
/// they are const, C# compiles the values into each caller.
/// </summary>
public static class Constants
{
    
    // Prefabs
    public const string basicBrick = "BrickBasic";
    public const string ball = "Ball";
    public const string arowwUpDown = "ArrowUPDown";
    public const string arowwLeftRight = "ArrowLeftRight";

    public const string brickTriangle0 = "BrickTriangle0";
    public const string brickTriangle1 = "BrickTriangle1";
    public const string brickTriangle2 = "BrickTriangle2";
    public const string brickTriangle3 = "BrickTriangle3";
    public const string circle = "BrickCircle";
    public const string octagon = "BrickOcta";
    public const string dollar = "Dollar";
    public const string plus1 = "Plus1";
    public const string _3way = "3way";

  
    
}
