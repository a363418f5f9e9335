/// <summary>
/// One car's stats: inCreaseSpeed (speed), maxSpeed (power) and brake, each with its upgrade cap,
/// plus its handling and price.
/// </summary>
public class CarStat
{
	public float inCreaseSpeed;
	public float maxSpeed;
	public float brake;
	public float turnFactor = 30;
	public float UpdateMaxSpeed;
	public float UpdateMaxPower;
	public float UpdateMaxBrake;
	public int price;
}
