/// <summary>
/// Flags a bad phone position when X acceleration lies outside (-0.5, 0.5) or Z acceleration lies
/// outside (-0.6, 0.06), both open ranges.
/// </summary>
public class CorrectPosition{
	public static bool isBadPhonePosition(float accelerationX,float accelerationZ){
		return isBadAccelerationX (accelerationX) || isBadAccelerationZ (accelerationZ);
	}

	public static bool isBadAccelerationX (float acceleration){
		return !(acceleration > -0.5f && acceleration < 0.5f);
	}

	public static bool isBadAccelerationZ(float acceleration){
			return !(acceleration > -0.6f && acceleration < 0.06f);
	}
}
