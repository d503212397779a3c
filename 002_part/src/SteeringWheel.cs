using UnityEngine;

/// <summary>
/// The touch wheel under the name the car uses (CarControleScriptAndroid.imt3).
/// </summary>
[System.Serializable]
public class SteeringWheel : DireksiyonAndroid {
    // The tilt is positive counter-clockwise, while the car turns left with a negative angle, so it
    // is negated as CarControleScriptAndroid2 negates EgimiAl() for steerAngle.
    public float wheelAngle {
        get { return -EgimiAl(); }
    }

    // The centring speed, set by the car each frame.
    public float wheelReleasedSpeed {
        get { return direksiyonDuzelmeHizi; }
        set { direksiyonDuzelmeHizi = value; }
    }
}
