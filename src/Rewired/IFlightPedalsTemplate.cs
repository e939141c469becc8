namespace Rewired {
    /// <summary>
    /// A template interface for a flight joystick with rudder/pedals.
    /// Axis numbers may vary by controller, use the <see cref="Rewired.Joystick.maps"/> property when getting this interface to get the correct element (axis/button) identifier numbers.
    /// The <see cref="Rewired.Joystick.axisCount"/> property will indicate the number of axes supported by this controller, but not all controller axes will be mapped to elements specified in this template.
    /// </summary>
    public interface IFlightPedalsTemplate : IControllerTemplate {

        /// <summary>
        /// The left rudder pedal.
        /// </summary>
        [ControllerTemplateElement(CustomControllerElementTargetRange.Axis)]
        IControllerTemplateAxis leftPedal { get; }
        /// <summary>
        /// The right rudder pedal.
        /// </summary>
        [ControllerTemplateElement(CustomControllerElementTargetRange.Axis)]
        IControllerTemplateAxis rightPedal { get; }
        /// <summary>
        /// The slide axis on the pedal body.
        /// </summary>
        [ControllerTemplateElement(CustomControllerElementTargetRange.Axis)]
        IControllerTemplateAxis slide { get; }
    }

}
