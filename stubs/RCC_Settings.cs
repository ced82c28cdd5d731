// Stand-in for RCC_Settings, the car controller's settings asset (third-party; no registry serves
// it): the one shared instance and the fields the scripts set.
public class RCC_Settings
{
	public enum BehaviorType
	{
		SemiArcade
	}

	static RCC_Settings instance;

	public static RCC_Settings Instance {
		get {
			if (instance == null) {
				instance = new RCC_Settings ();
			}
			return instance;
		}
	}

	public BehaviorType behaviorType;
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}
