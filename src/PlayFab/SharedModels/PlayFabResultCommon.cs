/*
 * Shared result base holding two untyped fields, Request and CustomData.
 */
namespace PlayFab.SharedModels
{
    public class PlayFabResultCommon
    {
        public object Request;
        public object CustomData;
    }
}
