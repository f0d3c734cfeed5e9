/*
 * Stand-ins for the SimpleJSON and Chartboost SDK libraries: some scripts name them in using lines
 * and call nothing in them.
 */
namespace SimpleJSON
{
}

namespace ChartboostSDK
{
}
