/*
 * Receives broadcasts that carry a JSON search model in the "searchDataModel" extra. It
 * deserialises the model with ServiceStack.Text and passes it to the action given at construction.
 */
using System;
using Android.App;
using Android.Content;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class SearchBroadcastReceiver : BroadcastReceiver
    {
        private Action<SearchDataModel> loadRemoteDataAction;

        public SearchBroadcastReceiver()
        {
        }

        public SearchBroadcastReceiver(Action<SearchDataModel> loadRemoteDataAction)
        {
            this.loadRemoteDataAction = loadRemoteDataAction;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var searchDataModelString = intent.GetStringExtra("searchDataModel");
            // A broadcast without the extra is ignored. A deserialisation error, or a null action
            // left by the parameterless constructor, is logged instead of thrown.
            if (searchDataModelString == null) return;
            try
            {
                var searchDataModel = JsonSerializer.DeserializeFromString<SearchDataModel>(searchDataModelString);
                loadRemoteDataAction(searchDataModel);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
