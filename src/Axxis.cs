/// <summary>
/// Names an axis choice: X alone, Y alone, or both together.
/// </summary>
public enum Axxis { X,Y,XY};
