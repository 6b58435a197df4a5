using Common.Enums;

namespace Providers.Conversion
{
    /// <summary>
    /// Gives the conversion item of each kind of value: a ConversionItem of the quantity that the
    /// kind is measured in.
    /// </summary>
    public interface IConversionProvider
    {
        object Get(DataValueType dataValueType);
    }
}
