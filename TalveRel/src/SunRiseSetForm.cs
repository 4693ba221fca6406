using LorsaRix;
using LorsaRix.BbCsStandardLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    public partial class SunRiseSetForm : Form
    {
        /// <summary>
        /// Bound to the combos through DisplayMember "name" and ValueMember "id", so renaming these
        /// properties breaks the binding.
        /// </summary>
        private class NameId
        {
            public string name { get; set; }
            public string id { get; set; }
        }
        /// <summary>
        /// Filled by SetCityInfo from the selected city's row and read by SetSunTimeInfo.
        /// </summary>
        private double lon, lat, gmtOffset, dstShift;
        private TimeZoneInfo zone;
        private readonly DbOperationsSqlite db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(Program.GeonamesDbPath, true, ""));
        NameId selectedCountry = null;
        NameId selectedCity = null;
        /// <summary>
        /// Stays true until Load, so the SelectedIndexChanged events raised while the constructor
        /// binds and preselects items are ignored; the constructor calls SetCountryInfo and
        /// FillCityCombo itself instead.
        /// </summary>
        bool isBuilding = true;

        public SunRiseSetForm()
        {
            this.InitializeComponent();
            this.countryCombo.DisplayMember = "name";
            this.countryCombo.ValueMember = "id";
            db.Connect();
            var countries = db.QueryAsString("select id, name from countries order by name", null).Select(x => new NameId { id = x["id"], name = x["name"] }).ToList();
            // An empty database throws from the constructor, so the form is never shown.
            if (countries.Count == 0)
            {
                db.Disconnect();
                throw new InvalidOperationException("Geoname database is empty, try to reinstall application");
            }
            this.countryCombo.DataSource = countries;
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSelectedCountry))
            {
                var retrieved = countries.SingleOrDefault(x => x.id == Properties.Settings.Default.LastSelectedCountry);
                if (retrieved != null)
                    this.selectedCountry = retrieved;
            }
            if (selectedCountry == null)
                this.selectedCountry = countries.First();
            this.countryCombo.SelectedItem = selectedCountry;
            this.SetCountryInfo();

            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSelectedCity))
            {
                // Filtering on country_id too means a stored city from another country is ignored,
                // so the capital fallback in FillCityCombo applies.
                var retrieved = db.GetElement("select name from cities where country_id=@country and id=@city", new Dictionary<string, object> { { "@country", selectedCountry.id }, { "@city", Properties.Settings.Default.LastSelectedCity } });
                if (!string.IsNullOrEmpty(retrieved))
                    this.selectedCity = new NameId() { id = Properties.Settings.Default.LastSelectedCity, name = retrieved };
            }
            // false keeps the restored city; if none was restored, selectedCity is null and
            // FillCityCombo picks a start city anyway.
            this.FillCityCombo(false);
        }

        private void SunRiseSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            db.Disconnect();
            if (this.selectedCountry != null)
            {
                Properties.Settings.Default.LastSelectedCountry = this.selectedCountry.id;
                // A null city leaves the previously stored city setting unchanged.
                if (selectedCity != null)
                    Properties.Settings.Default.LastSelectedCity = this.selectedCity.id;
            }
        }

        private void countryCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while typed text matches no list item; the Validating handlers
            // flag that case.
            if (isBuilding || this.countryCombo.SelectedItem == null)
                return;
            this.errorProvider.Clear();
            this.selectedCountry = (NameId)this.countryCombo.SelectedItem;
            this.SetCountryInfo();
            this.FillCityCombo(true);
        }

        private void FillCityCombo(bool forceFindStartCity = true)
        {
            if (this.selectedCountry == null)
                return;
            this.cityCombo.DisplayMember = "name";
            this.cityCombo.ValueMember = "id";
            var cities = db.QueryAsString("select id, name from cities where country_id=@country order by name", new Dictionary<string, object> { { "@country", this.selectedCountry.id } }).Select(x => new NameId { id = x["id"], name = x["name"] }).ToList();
            if (cities.Count == 0)
                throw new InvalidOperationException("Geoname database is corrupt, try to reinstall application");
            this.cityCombo.DataSource = cities;
            if (forceFindStartCity || this.selectedCity == null)
            { // set start value first time
                // The capital is matched by city name; if no city of that country has that name,
                // the most populous city is used.
                var row = db.GetRow("select c.id, c.name from cities c, countries t where c.country_id=t.id and t.id=@country and t.capital=c.name", new Dictionary<string, object> { { "@country", this.selectedCountry.id } });
                if (row.Count==0) // no city bears the capital's name: take the most populous one
                    row = db.GetRow("select id, name from cities where country_id=@country order by population desc limit 1", new Dictionary<string, object> { { "@country", this.selectedCountry.id } });
                if (row.Count == 0)
                    throw new InvalidOperationException("Geoname database is corrupt, try to reinstall application");
                this.selectedCity = new NameId() { id = row["id"], name = row["name"] };
            }
            this.cityCombo.SelectedItem = this.selectedCity;
            this.SetCityInfo();
        }

        private void SetCountryInfo()
        {
            if (this.selectedCountry == null)
                return;
            Dictionary<string, string> countryInfo = this.db.GetRow("select c.*, t.name as continent_name from countries c, continents t where c.continent_id=t.id and c.id=@country", new Dictionary<string, object> { { "@country", this.selectedCountry.id } });
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Strips a region suffix, e.g. "en-US" becomes "en". Two-letter codes are looked up by
            // code2, three-letter ones by code, and other lengths are skipped.
            var rc = new RegexCaptures("^(\\w{2})\\-\\w+$");
            string[] langs = countryInfo["languages"].Split(new char[] { ',', ';' });
            for (int i = 0; i < langs.Length;++i)
            {
                string langCode = langs[i];
                rc.Match(langCode);
                if (rc.IsMatched)
                    langCode = rc.Captures[0];
                if (langCode.Length == 2)
                    sb.AppendFormat("{0}, ", this.db.GetElement("select name from languagecodes where code2=@code", new Dictionary<string, object> { { "@code", langCode } }));
                else if (langCode.Length == 3)
                    sb.AppendFormat("{0}, ", this.db.GetElement("select name from languagecodes where code=@code", new Dictionary<string, object> { { "@code", langCode } }));
            }
            // Drops the trailing ", " left by the last language.
            if (sb.Length >= 2)
                sb.Remove(sb.Length - 2, 2);
            this.countryPropertyGrid.SelectedObject = new { Continent = countryInfo["continent_name"], Capital = countryInfo["capital"], Codes = countryInfo["code"] + "/" + countryInfo["code_2"] + "/" + countryInfo["tld"], Area = countryInfo["area"], Currency = countryInfo["currency"] + " (" + countryInfo["currency_code"] + ")", Population = countryInfo["population"], Languages = sb.ToString(), Neighbours = countryInfo["neighbours"] };
        }

        private void cityCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isBuilding || this.cityCombo.SelectedItem == null)
                return;
            this.errorProvider.Clear();
            this.selectedCity = (NameId)this.cityCombo.SelectedItem;
            this.SetCityInfo();
        }

        private void SetCityInfo()
        {
            if (this.selectedCity == null)
                return;
            Dictionary<string, string> cityInfo = this.db.GetRow("select c.*, t.name as timezone_name, t.gmt_offset, t.dst_offset from cities c, timezones t where c.timezone_id=t.id and c.id=@city", new Dictionary<string, object> { { "@city", this.selectedCity.id } });
            this.cityPropertyGrid.SelectedObject = new { AlternatNames = cityInfo["alternate_names"], Elevation = cityInfo["elevation"], Latitude = cityInfo["latitude"], Longitude = cityInfo["longitude"], Population = cityInfo["population"], Timezone = cityInfo["timezone_name"], TimezoneDetails = "GMT: " + cityInfo["gmt_offset"] + ", DST: " + cityInfo["dst_offset"] };
            // Selects by id because selectedCity may be a new NameId built from a query, not one
            // of the instances in the combo's list.
            this.cityCombo.SelectedValue = this.selectedCity.id;
            // prepare for calculating sunrise/sunset
            this.lon = double.Parse(cityInfo["longitude"]);
            this.lat = double.Parse(cityInfo["latitude"]);
            this.gmtOffset = double.Parse(cityInfo["gmt_offset"]);
            this.dstShift = double.Parse(cityInfo["dst_offset"]) - this.gmtOffset;
            // The zone is named as in the tz database; a system without that name (Windows) keeps
            // judging by its own local rules.
            this.zone = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(z => z.Id == cityInfo["timezone_name"]) ?? TimeZoneInfo.Local;
            this.SetSunTimeInfo();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.SetSunTimeInfo();
        }

        private void SetSunTimeInfo()
        {
            DateTime sunrise = DateTime.MinValue, sunset = sunrise;
            bool sunriseTimeOk = false, sunsetTimeOk = false;
            // On failure the previous sun times stay in the grid.
            if (!SunTimes.Instance.CalculateSunRiseSetTimes(this.lat, this.lon, this.gmtOffset, this.dateTimePicker.Value, ref sunrise, ref sunset, ref sunriseTimeOk, ref sunsetTimeOk))
            {
                Alerts.Error("Can not calculate Sunrise and Sunset times");
                return;
            }
            // The city's own time zone rules tell whether its daylight saving time is on that day;
            // gmtOffset holds only the standard GMT offset, and dstShift what daylight saving adds to it.
            if (sunriseTimeOk && zone.IsDaylightSavingTime(sunrise))
                sunrise = sunrise.AddHours(dstShift);
            if (sunsetTimeOk && zone.IsDaylightSavingTime(sunset))
                sunset = sunset.AddHours(dstShift);
            // A missing sunrise counts from 00:00:00 and a missing sunset up to 23:59:59. E.g.
            // sunrise 06:30 and sunset 19:45 give a day of 13:15 and a night of 10:45; with
            // neither, the day is 23:59:59 and the night 00:00:01.
            TimeSpan ts = (sunsetTimeOk ? sunset : new DateTime(this.dateTimePicker.Value.Year, this.dateTimePicker.Value.Month, this.dateTimePicker.Value.Day, 23, 59, 59))
                        -
                          (sunriseTimeOk ? sunrise : new DateTime(this.dateTimePicker.Value.Year, this.dateTimePicker.Value.Month, this.dateTimePicker.Value.Day, 0, 0, 0));
            this.suntimesPropertyGrid.SelectedObject = new { Sunrise = (sunriseTimeOk ? sunrise.ToString("t", Program.CrtCulture) : "-"), Sunset = (sunsetTimeOk ? sunset.ToString("t", Program.CrtCulture) : "-"), DayLength = ts.ToString(), NightLength = (new TimeSpan(24, 0, 0) - ts).ToString() };
        }

        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void countryCombo_Validating(object sender, CancelEventArgs e)
        {
            if (this.countryCombo.SelectedValue == null)
                this.errorProvider.SetError(this.countryCombo, "Unknown country");
        }

        private void cityCombo_Validating(object sender, CancelEventArgs e)
        {
            if (this.cityCombo.SelectedValue == null)
                this.errorProvider.SetError(this.cityCombo, "Unknown city");
        }

        private void SunRiseSetForm_Load(object sender, EventArgs e)
        {
            this.isBuilding = false;
        }
    }
}
