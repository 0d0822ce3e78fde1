/*
 * Converts a managed AdRequest into a native iOS request handle. It creates an empty native
 * request, copies each set field into it through the extern calls, and finally stamps it with a
 * fixed request-agent string before returning the handle.
 */
using System;
using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    internal class Utils
    {
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr iosRequest = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(iosRequest, keyword);
            }

            foreach (string testDevice in request.TestDevices)
            {
                Externs.GADUAddTestDevice(iosRequest, testDevice);
            }

            // Birthday, Gender and the child-directed tag are nullable, so each is forwarded only
            // when set; the birthday is split into year, month and day integers, dropping any time
            // of day.
            if (request.Birthday != null)
            {
                DateTime birthday = (DateTime)request.Birthday;
                Externs.GADUSetBirthday(
                    iosRequest,
                    birthday.Year,
                    birthday.Month,
                    birthday.Day);
            }

            if (request.Gender != null)
            {
                Externs.GADUSetGender(iosRequest, (int)request.Gender);
            }

            if (request.TagForChildDirectedTreatment != null)
            {
                Externs.GADUTagForChildDirectedTreatment(
                    iosRequest,
                    (bool)request.TagForChildDirectedTreatment);
            }

            // Each extra key/value pair is copied unchanged, after the fixed fields.
            foreach (KeyValuePair<string, string> extra in request.Extras)
            {
                Externs.GADUSetExtra(
                    iosRequest,
                    extra.Key,
                    extra.Value);
            }
            Externs.GADUSetRequestAgent(iosRequest, "unity-3.0.5");

            return iosRequest;
        }
    }
}
