// Stand-in for the Chartboost ads SDK: the scripts only name its namespace in a `using`, so it is
// an empty namespace.
namespace ChartboostSDK
{
}
