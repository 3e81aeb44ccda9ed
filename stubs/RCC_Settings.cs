// Stand-in for the car-controller asset's settings (RCC_Settings): only the two steering switches
// that the level managers set from the saved "Control". No car physics is here.
public class RCC_Settings
{
	/// <summary>
	/// One object for the whole run.
	/// </summary>
	public static readonly RCC_Settings Instance = new RCC_Settings ();
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
