/*
 * Routes messages between named subjects. Registering a name that is already taken is ignored.
 * Notify picks recipients from the sender's type and the header: a broadcast, a hand-off to the
 * subject named PSIEditorViewModel, and an extra copy of two data-service headers for
 * PSIBoardTestViewModel.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public class PSIEditorMediator : IMediator
    {
        private readonly Dictionary<string, ISubject> mSubjectsDictionary = new Dictionary<string, ISubject>();

        public void RegisterSubject(string subjectName, ISubject sub)
        {
            if (!mSubjectsDictionary.ContainsKey(subjectName))
            {
                mSubjectsDictionary.Add(subjectName, sub);
            }
        }

        public void DeleteSubject(string subjectName)
        {
            if (mSubjectsDictionary.ContainsKey(subjectName))
            {
                mSubjectsDictionary.Remove(subjectName);
            }
        }

        public void Notify<T>(string header, ISubject sub, T data = default(T))
        {
            // Looked up on every call, so PSIEditorViewModel must be registered before any Notify,
            // or the indexer throws KeyNotFoundException.
            var mViewModelSub = mSubjectsDictionary["PSIEditorViewModel"];
            
            // && binds tighter than ||, so data-service option toggles and anything from
            // PSIEditorViewModel go to every other subject.
            if (sub is PSIDataService && header == "OptionIsCheckedArgs" || sub is PSIEditorViewModel)
            {
                NotifyAllSubsExcludingSender(header, sub, data);
            }
            else if (sub is PSIDataService || sub is ViewModelBase || header == "FolderPathRequirementArgs")
            {
                mViewModelSub.NotifyMediator(header, sub, data);
            }

            if (sub is PSIDataService)
            {
                if(header == "SetInstructionTextEventArgs" || header == "OptionCantContinueEventArgs")
                {
                    // Sent in addition to the routing above, and needs that name registered.
                    mSubjectsDictionary["PSIBoardTestViewModel"].NotifyMediator(header, sub, data);
                }

            }


        }

        private void NotifyAllSubsExcludingSender(string header, ISubject sub, object data = null)
        {
            foreach (var item in mSubjectsDictionary)
            {
                if (item.Value != sub)
                {
                    item.Value.NotifyMediator(header, sub, data);
                }
            }
        }
    }
}
