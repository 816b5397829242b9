/*
 * One binding slot: it names a property on a BindableModel and formats that property's current
 * value, falling back to "{0}" when Format is empty. ToString reads the model through GetValue
 * each time, so PropertyValue does not affect the text.
 */
using CarParkingGame.Game;

namespace CarParkingGame.UiSolution.Binding
{
    [System.Serializable]
    public class BindableEntry
    {
        public BindableModel Model;
        public string PropertyName;
        public object PropertyValue;
        public string Format;

        public object GetValue()
        {
            return Model.GetPropertyValue(PropertyName);
        }

        public override string ToString()
        {
            return string.Format(GameConfig.CurrentCulture, Format.Length > 0 ? Format : "{0}", GetValue());
        }
    }
}
