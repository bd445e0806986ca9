/// <summary>
/// The type of Car.carLevel, which nothing reads or sets yet.
/// </summary>
public class CarLevel {
}
