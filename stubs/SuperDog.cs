// Stand-in for the SuperDog licence-dongle API that MainForm.2.cs calls. No dongle and no licence
// server exist here: every login is refused and GetInfo reports no licence.
namespace SuperDog
{
    public enum DogStatus
    {
        StatusOk = 0,
        DogNotFound = 7
    }

    public sealed class DogFeature
    {
        public DogFeature(int feature) => Feature = feature;

        public int Feature { get; }
    }

    public sealed class Dog
    {
        public Dog(DogFeature feature)
        {
        }

        public DogStatus Login(string vendorCode) => DogStatus.DogNotFound;

        public static DogStatus GetInfo(string scope, string format, string vendorCode, ref string info)
        {
            info = "<dogformat/>";
            return DogStatus.DogNotFound;
        }
    }
}
