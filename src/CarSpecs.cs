/// <summary>
/// Groups three nested enums, Country, EngineAspiration and Tranny (FWD, RWD, AWD); the class holds
/// no data.
/// </summary>
public class CarSpecs 
{
    public CarSpecs() {}

    public enum Country {
        FRANCE,
        ITALY,
        AMERICA,
        GERMANY,
        RUSSIA,
        ENGLAND,
        SWEDEN,
        JAPAN
    }

    public enum EngineAspiration {
        NATURAL,
        TURBOCHARGED,
        SUPERCHARGED,
        TWINCHARGED
    }

    public enum Tranny {
        FWD,
        RWD,
        AWD
    }
}
