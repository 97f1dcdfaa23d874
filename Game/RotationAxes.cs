/// <summary>
/// Three axis choices: both mouse axes together, X alone, or Y alone.
/// </summary>
public enum RotationAxes
{
	MouseXAndY,
	MouseX,
	MouseY
}
