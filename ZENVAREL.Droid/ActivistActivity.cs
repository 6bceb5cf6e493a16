/*
 * Collects a sign-up form with name, contact, address, state and a helping checkbox, validates it,
 * and saves it through ActivistsService. A ViewSwitcher holds the form's ScrollView and a
 * thank-you view. A successful save flips to the thank-you view, and btnHome or the next OnResume
 * flips back to the form scrolled to the top. On submit the fields are trimmed, validated with
 * each invalid field highlighted, and then saved on a background task while a progress dialog is
 * shown. Focus handling moves the user from the city field into the state spinner and from the
 * spinner into the zip field.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content.PM;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.SAL;
using ZENVAREL.Droid.Adapters;
using ZENVAREL.Droid.Support;
using Google.Analytics.Tracking;

namespace ZENVAREL.Droid
{
    [Activity(Label = "Sign Up", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivistActivity : Activity
    {
        /// <summary>
        /// It is set in OnCreate so spinner_ItemSelected ignores its first call; after that, every
        /// selection moves focus to the zip field.
        /// </summary>
        private bool firstOpened;
        private ViewSwitcher switcher;
        private EditText firstName, lastName, email, mobile, address, city;
        private Spinner state;
        private EditText zip;
        private CheckBox helping;
        private ImageView header;
        private ScrollView svSignup;
        private Button btnHome;

        private bool validateOnExit;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            firstOpened = true;
            this.SetContentView(Resource.Layout.ActivistSignup);

            this.firstName = this.FindViewById<EditText>(Resource.Id.firstName);
            this.lastName = this.FindViewById<EditText>(Resource.Id.lastName);
            this.email = this.FindViewById<EditText>(Resource.Id.emailAddress);
            this.mobile = this.FindViewById<EditText>(Resource.Id.mobile);
            this.address = this.FindViewById<EditText>(Resource.Id.address);
            this.city = this.FindViewById<EditText>(Resource.Id.city);
            this.zip = this.FindViewById<EditText>(Resource.Id.zipcode);
            this.state = this.FindViewById<Spinner>(Resource.Id.spinnerState);
            this.helping = this.FindViewById<CheckBox>(Resource.Id.chbHelping);
            this.header = this.FindViewById<ImageView>(Resource.Id.imageTitle);
            this.svSignup = this.FindViewById<ScrollView>(Resource.Id.svSignup);
            this.btnHome = this.FindViewById<Button>(Resource.Id.btnHome);
            
            // With the field set to a single line, moving to the next field sends focus to the
            // state spinner instead of the next EditText in the layout.
            this.city.SetSingleLine(true);
            this.city.NextFocusDownId = Resource.Id.spinnerState;

            // Passing null makes the adapter use its shared default list, whose item 0 is the
            // "(select state)" placeholder that IsFormValid treats as no choice.
            var initialArray = new StateListAdapter(this, null);
            this.state = this.FindViewById<Spinner>(Resource.Id.spinnerState);
            this.state.Adapter = initialArray;
            
            // The spinner has to be focusable in touch mode for focus to land on it and raise
            // FocusChange, which opens its drop-down.
            this.state.Focusable = true;
            this.state.FocusableInTouchMode = true;
            
            this.state.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
            this.state.FocusChange += new EventHandler<View.FocusChangeEventArgs>(spinner_FocusChange);

            Button button = FindViewById<Button>(Resource.Id.btnSubmit);
            button.Click += new EventHandler(button_Click);

            this.switcher = this.FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher);
            this.header.Click += new EventHandler(header_Click);

            // BeforeDescendants lets the ScrollView take focus ahead of its children, so a touch
            // on empty form space pulls focus out of the current field.
            this.svSignup.DescendantFocusability = DescendantFocusability.BeforeDescendants;
            this.svSignup.Focusable = true;
            this.svSignup.FocusableInTouchMode = true;
            this.svSignup.Touch += new EventHandler<View.TouchEventArgs>(svSignup_Touch);

            this.btnHome.Click += new EventHandler(btnHome_Click);

            General.TrackEvent(this, "VIEWOPENED", "ACTIVISTS");
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Moves to tab 0 and resets this tab to the top of the form, so the next visit shows
            // the form instead of the thank-you view.
            SharedApplication.Current.TabController.CurrentTab = 0;
            this.switcher.ShowPrevious();
            this.svSignup.ScrollTo(0, 0);
        }

        private void svSignup_Touch(object sender, View.TouchEventArgs e)
        {
            var scroll = (ScrollView)sender;
            scroll.RequestFocusFromTouch();
            // The event is left unhandled so the ScrollView still scrolls on the same touch.
            e.Handled = false;
        }

        protected override void OnStart()
        {
            base.OnStart();
            EasyTracker.GetInstance(this).ActivityStart(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            EasyTracker.GetInstance(this).ActivityStop(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A header email stored in the session fills the email field only when that field is
            // empty. Deleting the key means it is applied once and not again on later resumes.
            if (Session.Current["HeaderEmail"] != null && this.email.Text.Length == 0)
            {
                var emailAddress = "" + Session.Current["HeaderEmail"];
                Session.Current.Delete("HeaderEmail");
                this.email.Text = emailAddress;

            }
            // In a two-view switcher NextView is the hidden child, so this is true only while the
            // thank-you view is shown; the form is then restored and scrolled to the top.
            if (this.switcher.NextView == this.svSignup)
            {
                this.switcher.ShowPrevious();
                this.svSignup.ScrollTo(0, 0);
            }
        }

        private void header_Click(object sender, EventArgs e)
        {
            // Tapping the header image hides the soft keyboard for any field under the switcher.
            General.HideKeyboardRecursive(this.switcher);
        }

        private void spinner_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // Opening the drop-down when the spinner gains focus means that moving on from the
            // city field shows the state list without a second tap.
            if (e.HasFocus)
            {
                ((Spinner)sender).PerformClick();
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Trimming first makes whitespace-only input fail the length check; for example "  "
            // becomes "" and that field is highlighted.
            this.CleanFormEntries();

            if (this.IsFormValid())
            {
                // The dialog is created before the task starts, so every continuation branch has
                // to dismiss it or it stays on screen.
                var pd = ProgressDialog.Show(this, null, "Saving...", true);
                General.HideKeyboardRecursive(this.switcher);

                // SaveForm runs on a background task, so every UI change in the continuation is
                // marshalled with RunOnUiThread. A thrown exception and a false result each dismiss
                // the dialog and show their own message.
                Task.Factory.StartNew(() => this.SaveForm())
                    .ContinueWith((t) =>
                    {
                        // Result is read only when the task did not fault, because reading Result
                        // from a faulted task throws instead of returning a value.
                        if (t.Exception == null)
                        {
                            // A false result means the service returned a negative id; see
                            // SaveForm.
                            if (t.Result)
                            {
                                this.RunOnUiThread(() =>
                                {
                                    // The text fields are cleared before the thank-you view
                                    // appears, so a return to the form starts empty; the state
                                    // spinner and the checkbox keep their values.
                                    this.ClearFormFields();
                                    pd.Dismiss();
                                    this.switcher.ShowNext();
                                    General.TrackEvent(this, "VIEWOPENED", "ACTIVIST_THANKYOU");
                                });
                            }
                            else
                            {
                                this.RunOnUiThread(() =>
                                {
                                    pd.Dismiss();
                                    General.ShowMessageBox(this, "Error", "The Server could not save your information.");
                                });
                            }
                        }
                        else
                        {
                            this.RunOnUiThread(() =>
                            {
                                pd.Dismiss();
                                General.ShowMessageBox(this, "Error", "Your information could not be saved.");
                            });
                        }
                    });
            }
            else
            {
                // Validation has already highlighted each bad field, so this dialog only reports
                // that some exist.
                new AlertDialog.Builder(this)
                    .SetTitle("Error")
                    .SetMessage("There are validation error, please fix them and try again.")
                    .SetNeutralButton("OK", (obj, args) => ((AlertDialog)obj).Dismiss())
                    .Show();
            }
        }

        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (!this.firstOpened)
            {
                // Both focus calls are made so that focus moves whether or not the device is in
                // touch mode.
                var other = this.FindViewById<EditText>(Resource.Id.zipcode);
                other.RequestFocus();
                other.RequestFocusFromTouch();
            }
            this.firstOpened = false;
        }

        protected bool IsFormValid()
        {
            // Every check runs even after one fails, so all invalid fields are highlighted in a
            // single pass. For example, an empty lastName and a bad email both get the error
            // background, and the method returns false.
            bool isValid = true;
            isValid = !ValidateTextField(this.firstName) ? false : isValid;
            isValid = !ValidateTextField(this.lastName) ? false : isValid;
            isValid = !ValidateTextField(this.address) ? false : isValid;
            isValid = !ValidateTextField(this.city) ? false : isValid;
            isValid = !ValidateTextField(this.zip) ? false : isValid;
            isValid = !ValidateTextField(this.mobile) ? false : isValid;
            isValid = !ValidateEmail(this.email) ? false : isValid;

            // Position 0 is the placeholder from StateListAdapter's default list, so it counts as
            // no state selected.
            if (state.SelectedItemPosition == 0)
            {
                this.HighlightField(state);
                isValid = false;
            }
            else
            {
                this.UnHighlightField(state);
            }

            if (!isValid)
            {
                this.validateOnExit = true;
            }

            return isValid;
        }

        protected void CleanFormEntries()
        {
            this.firstName.Text = this.firstName.Text.Trim();
            this.lastName.Text = this.lastName.Text.Trim();
            this.email.Text = this.email.Text.Trim();
            this.address.Text = this.address.Text.Trim();
            this.city.Text = this.city.Text.Trim();
            this.email.Text = this.email.Text.Trim();
            this.mobile.Text = this.mobile.Text.Trim();
            this.zip.Text = this.zip.Text.Trim();
        }

        protected void ClearFormFields()
        {
            this.firstName.Text = "";
            this.lastName.Text = "";
            this.email.Text = "";
            this.address.Text = "";
            this.city.Text = "";
            this.email.Text = "";
            this.mobile.Text = "";
            this.zip.Text = "";
        }

        /// <summary>
        /// Builds an Activist from the current field values and reports whether the service
        /// accepted it; button_Click calls this on a background task.
        /// </summary>
        protected bool SaveForm()
        {
            var activist = new Activist();

            activist.ActivistID = -1;
            activist.FirstName = this.firstName.Text;
            activist.LastName = this.lastName.Text;
            activist.Email = this.email.Text;
            activist.MobilePhone = this.mobile.Text;
            activist.Address = this.address.Text;
            activist.City = this.city.Text;
            // The state's Id comes from the adapter item at the selected position, which
            // validation has already kept off the placeholder at 0.
            activist.State = ((StateListAdapter)this.state.Adapter).GetItem(this.state.SelectedItemPosition).Id;
            activist.Zip = this.zip.Text;
            activist.HelpingOnTheGroup = this.helping.Checked;

            var service = new ActivistsService();
            var activistId = service.Save(activist);

            // A negative id from Save counts as failure, and zero or more counts as success; for
            // example -1 returns false and 0 returns true.
            return activistId >= 0;
        }

        /// <summary>
        /// The HighlightField and UnHighlightField overloads swap a field's background between the
        /// app's error drawable and the platform default drawable.
        /// </summary>
        protected void HighlightField(EditText field)
        {
            field.SetBackgroundResource(Resource.Drawable.edittext_error_bg);
        }

        protected void HighlightField(Spinner field)
        {
            field.SetBackgroundResource(Resource.Drawable.spinner_error_bg);
        }

        protected void UnHighlightField(EditText field)
        {
            field.SetBackgroundResource(Android.Resource.Drawable.EditText);
        }

        protected void UnHighlightField(Spinner field)
        {
            field.SetBackgroundResource(Android.Resource.Drawable.BtnDropdown);
        }

        /// <summary>
        /// Calls Validation.IsMinLengthValid with a minimum of 1, then sets the field's background
        /// to match the result; the text itself is not changed.
        /// </summary>
        protected bool ValidateTextField(EditText field)
        {
            bool isValid = true;
            if (!Validation.IsMinLengthValid(field, 1))
            {
                this.HighlightField(field);
                isValid = false;
            }
            else
            {
                UnHighlightField(field);
            }
            return isValid;
        }

        /// <summary>
        /// Follows the same pattern as ValidateTextField, with Validation.IsEmailValid making the
        /// decision.
        /// </summary>
        protected bool ValidateEmail(EditText field)
        {
            bool isValid = true;
            if (!Validation.IsEmailValid(field))
            {
                this.HighlightField(field);
                isValid = false;
            }
            else
            {
                UnHighlightField(field);
            }
            return isValid;
        }
    }
}
