/// <summary>
/// Settings of one vehicle type.
/// </summary>
[System.Serializable]
public class VehicleConfiguration {
	public string Prefix = "Car";	// Start of every saved key of the vehicle
}
