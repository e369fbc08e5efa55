/*
 * Contract for objects written to SerializerWriter and read from SerializerReader.
 */
namespace Cleaner
{
    public interface IGameSerializable
    {
        short ObID { get; set; }
        byte Ver { get; set; }

        void RetriveData(SerializerReader r);
        void SaveData(SerializerWriter w);

    }
}
