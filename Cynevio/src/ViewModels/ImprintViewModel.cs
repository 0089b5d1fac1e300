/*
 * Supplies the imprint page as a fixed set of HTML-formatted text blocks, each held in a bindable
 * string property whose setter stores the value and then raises a change notification so a bound
 * view redraws. The constructor turns off the refresh button inherited from BaseViewModel, sets
 * the page title and marks which navigation menu entry the page belongs to. WholeContent repeats
 * the separate blocks as one HTML document for a view that renders a single block. It and the
 * separate properties are independent strings, so changing one never changes the other. One
 * command opens an external web page through the MvvmCross web browser plugin.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using System.Windows.Input;
using Cirrious.CrossCore;

namespace Cynevio.ViewModels
{
    /// <summary>
    /// Impressum: Zugang/Auslesen der Impressuminformation
    /// und Zugriff auf den Hyperlink des Designers
    /// </summary>
    public class ImprintViewModel
        : BaseViewModel
    {
        // Impressum
        public String Headline_1
        {
            // Returns the backing field as it is. Unlike the base class's Title, there is no
            // fallback to an empty string, so setting null makes the getter return null.
            get { return m_Headline_1; }
            set
            {
                // The field is written before the notification is raised, so a listener that reads
                // the property in its handler already gets the new value. Every setter in this
                // class follows the same order.
                m_Headline_1 = value;
                RaisePropertyChanged(()=> Headline_1);
            }
        }
        /// <summary>
        /// A field initializer raises no change notification, so a view sees this text only when it
        /// first reads the property during binding.
        /// </summary>
        string m_Headline_1= "IMPRESSUM FÜR ALLE SVM-ONLINESEITEN (AUCH GÜLTIG FÜR: FACEBOOK, TWITTER, YOUTUBE ETC.)";

        /// <summary>
        /// Plain text, unlike most later blocks, which carry HTML tags.
        /// </summary>
        public String Headline_2
        {
            get { return m_Headline_2; }
            set
            {
                m_Headline_2 = value;
                RaisePropertyChanged(()=> Headline_2);
            }
        }
        string m_Headline_2= "Sportverein Musterstadt e. V.";

        public string PostAdress
        {
            get { return m_PostAdress; }
            set
            {
                m_PostAdress = value;
                RaisePropertyChanged(()=> PostAdress);
            }
        }
        /// <summary>
        /// The value mixes text with HTML tags such as bold and line breaks. A view has to render
        /// it as HTML, or the tags appear literally.
        /// </summary>
        string m_PostAdress = "<b>Postanschrift</b><br>Postfach 12 34 56<br>12340 Musterstadt";

        public string BusinessAddress
        {
            get { return m_BusinessAddress; }
            set
            {
                m_BusinessAddress = value;
                RaisePropertyChanged(()=> BusinessAddress);
            }
        }
        /// <summary>
        /// Uses the same HTML convention as the postal address block: a bold heading followed by
        /// lines separated by break tags.
        /// </summary>
        string m_BusinessAddress = "<b>Geschäftsstelle</b><br>Stadion am Musterpark<br>Beispielstraße 2<br>12345 Musterstadt";

        public string Telephone
        {
            get { return m_Telephone; }
            set
            {
                m_Telephone = value;
                RaisePropertyChanged(()=> Telephone);
            }
        }
        /// <summary>
        /// Plain text with no HTML, so it can be shown in an ordinary text control.
        /// </summary>
        string m_Telephone = "T +49 123 4 56 78 90";

        public string Fax
        {
            get { return m_Fax; }
            set
            {
                m_Fax = value;
                RaisePropertyChanged(()=> Fax);
            }
        }
        string m_Fax= "F 0123 4 56 78 91";

        public string Email
        {
            get { return m_Email; }
            set
            {
                m_Email = value;
                RaisePropertyChanged(()=> Email);
            }
        }
        string m_Email = "club@sv-musterstadt.example";

        /// <summary>
        /// Holds several sections in one string, each separated by a double line break and some
        /// opened by a bold heading.
        /// </summary>
        public string BusinessContent
        {
            get { return m_BusinessContent; }
            set
            {
                m_BusinessContent = value;
                RaisePropertyChanged(()=> BusinessContent);
            }
        }
        string m_BusinessContent = "Amtsgericht Musterstadt:<br>Vereinsregister Nr. 00000<br><br>vertreten durch das Präsidium:<br>Dr. Max Mustermann (Präsident)<br>Erika Mustermann (Vizepräsident)<br>Hans Beispiel (Manager)<br><br>Verantwortlich für den Inhalt im Sinne des Telemediengesetzes (TMG):<br>Erika Mustermann (Vizepräsident)<br><br><b>Redaktionsleiter</b><br>Peter Platzhalter<br><br><b>Fotos und Fotoagenturen</b><br>Anna Schmidt<br>Lukas Meier<br>Jonas Weber<br>Lea Fischer<br>Paul Wagner<br>Mia Becker<br>Peter Platzhalter<br><br><b>Weitere Fotoquellen</b><br>AURA/STScI, NASA bzw. ESA, die europäische Raumfahrtagentur<br><br><b>Technische Realisierung</b><br>Paul Wagner<br><br><b>Layout</b><br>GRAFIKWERK - Gestaltung & Planung<br>Musterallee 17<br>12347 Musterstadt<br>";

        /// <summary>
        /// Unlike the address blocks, this is a bare address string. Nothing in this class turns it
        /// into a link or opens it.
        /// </summary>
        public string LayoutUrl
        {
            get { return m_LayoutUrl; }
            set
             {
                m_LayoutUrl = value;
                RaisePropertyChanged(()=> LayoutUrl);
            }
        }
        /// <summary>
        /// The stored address has no scheme, while the matching link inside WholeContent carries
        /// one. Code that opens this value must add the scheme itself.
        /// </summary>
        string m_LayoutUrl = "www.design.example";

        public string Hosting
        {
            get { return m_Hosting; }
            set
            {
                m_Hosting = value;
                RaisePropertyChanged(()=> Hosting);
            }
        }
        string m_Hosting = "<b>Web-Hosting (Server-Hosting)</b><br>BHG<br>Beispiel Hosting GmbH<br>Serverweg 5<br>D-54321 Beispielort";

        /// <summary>
        /// Follows the same pattern as LayoutUrl: a bare address that is only stored and bound,
        /// never opened by this class.
        /// </summary>
        public string HostingUrl
        {
            get { return m_HostingUrl; }
            set
            {
                m_HostingUrl = value;
                RaisePropertyChanged(()=> HostingUrl);
            }
        }
        string m_HostingUrl= "www.hosting.example";

        /// <summary>
        /// Plain heading text. WholeContent wraps its own copy of the heading in a heading tag
        /// instead.
        /// </summary>
        public String DisclaimerHeadline
        {
            get { return m_DisclaimerHeadline; }
            set
            {
                m_DisclaimerHeadline = value;
                RaisePropertyChanged(()=> DisclaimerHeadline);
            }
        }

        string m_DisclaimerHeadline = "Haftungsausschluss";

        public String DisclaimerContent
        {
            get { return m_DisclaimerContent; }
            set
            {
                m_DisclaimerContent = value;
                RaisePropertyChanged(()=> DisclaimerContent);
            }
        }
        /// <summary>
        /// A long HTML block with bold subheadings separated by double line breaks. It is repeated
        /// verbatim at the end of WholeContent.
        /// </summary>
        string m_DisclaimerContent = "<b>Haftung für Inhalte</b><br>Die Inhalte unserer Seiten wurden mit größter Sorgfalt erstellt. Für die Richtigkeit, Vollständigkeit und Aktualität der Inhalte können wir jedoch keine Gewähr übernehmen. Als Diensteanbieter sind wir gemäß § 7 Abs.1 TMG für eigene Inhalte auf diesen Seiten nach den allgemeinen Gesetzen verantwortlich. Nach §§ 8 bis 10 TMG sind wir als Diensteanbieter jedoch nicht verpflichtet, übermittelte oder gespeicherte fremde Informationen zu überwachen oder nach Umständen zu forschen, die auf eine rechtswidrige Tätigkeit hinweisen. Verpflichtungen zur Entfernung oder Sperrung der Nutzung von Informationen nach den allgemeinen Gesetzen bleiben hiervon unberührt. Eine diesbezügliche Haftung ist jedoch erst ab dem Zeitpunkt der Kenntnis einer konkreten Rechtsverletzung möglich. Bei Bekanntwerden von entsprechenden Rechtsverletzungen werden wir diese Inhalte umgehend entfernen.<br><br><b>Haftung für Links</b><br>Unser Angebot enthält Links zu externen Websites Dritter, auf deren Inhalte wir keinen Einfluss haben. Deshalb können wir für diese fremden Inhalte auch keine Gewähr übernehmen. Für die Inhalte der verlinkten Seiten ist stets der jeweilige Anbieter oder Betreiber der Seiten verantwortlich. Die verlinkten Seiten wurden zum Zeitpunkt der Verlinkung auf mögliche Rechtsverstöße überprüft. Rechtswidrige Inhalte waren zum Zeitpunkt der Verlinkung nicht erkennbar. Eine permanente inhaltliche Kontrolle der verlinkten Seiten ist jedoch ohne konkrete Anhaltspunkte einer Rechtsverletzung nicht zumutbar. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Links umgehend entfernen.<br><br><b>Urheberrecht</b><br>Die durch die Seitenbetreiber erstellten Inhalte und Werke auf diesen Seiten unterliegen dem deutschen Urheberrecht. Die Vervielfältigung, Bearbeitung, Verbreitung und jede Art der Verwertung außerhalb der Grenzen des Urheberrechtes bedürfen der schriftlichen Zustimmung des jeweiligen Autors bzw. Erstellers. Downloads und Kopien dieser Seite sind nur für den privaten, nicht kommerziellen Gebrauch gestattet. Soweit die Inhalte auf dieser Seite nicht vom Betreiber erstellt wurden, werden die Urheberrechte Dritter beachtet. Insbesondere werden Inhalte Dritter als solche gekennzeichnet. Sollten Sie trotzdem auf eine Urheberrechtsverletzung aufmerksam werden, bitten wir um einen entsprechenden Hinweis. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Inhalte umgehend entfernen.";

        /// <summary>
        /// The complete page as one HTML string. The separate properties above are not used to
        /// build it, so a change to one of them does not appear here.
        /// </summary>
        public string WholeContent
        {
            get { return m_WholeContent; }
            set
            {
                m_WholeContent = value;
                RaisePropertyChanged(()=> WholeContent);
            }
        }

        /// <summary>
        /// Besides break tags, the string contains newline characters between blocks. HTML treats
        /// newlines as ordinary whitespace, so visible line breaks come only from the break tags.
        /// Links here use anchor tags with a scheme, so a renderer that follows links can open them
        /// directly.
        /// </summary>
        string m_WholeContent = "<h5>IMPRESSUM FÜR ALLE SVM-ONLINESEITEN (AUCH GÜLTIG FÜR: FACEBOOK, TWITTER, YOUTUBE ETC.)</h5>\n<h2>Sportverein Musterstadt e. V.</h2><b>Postanschrift</b><br>Postfach 12 34 56<br>12340 Musterstadt<br><br>\n<b>Geschäftsstelle</b><br>Stadion am Musterpark<br>Beispielstraße 2<br>12345 Musterstadt<br><br>\nT 0123 4 56 78 90<br>\nF 0123 4 56 78 91<br>\n<a href=\"mailto:club@sv-musterstadt.example\">club@sv-musterstadt.example</a><br><br>\nAmtsgericht Musterstadt:<br>\nVereinsregister Nr. 00000<br><br>\nvertreten durch das Präsidium:<br>\nDr. Max Mustermann (Präsident)<br>\nErika Mustermann (Vizepräsident)<br>\nHans Beispiel (Manager)<br><br>\nVerantwortlich für den Inhalt im Sinne des Telemediengesetzes (TMG):<br>\nErika Mustermann (Vizepräsident)<br><br><b>\nRedaktionsleiter</b><br>\nPeter Platzhalter<br><br><b>\nFotos und Fotoagenturen</b><br>\nAnna Schmidt<br>\nLukas Meier<br>\nJonas Weber<br>\nLea Fischer<br>\nPaul Wagner<br>\nMia Becker<br>\nPeter Platzhalter<br><br><b>\nWeitere Fotoquellen</b><br>\nAURA/STScI, NASA bzw. ESA, die europäische Raumfahrtagentur<br><br><b>\nTechnische Realisierung</b><br>\nPaul Wagner<br><br><b>\nLayout</b><br>\nGRAFIKWERK - Gestaltung & Planung<br>\nMusterallee 17<br>\n12347 Musterstadt<br>\n<a href=\"http://www.design.example\">www.design.example</a><br><br><br>\n<b>Web-Hosting (Server-Hosting)</b><br>\nBHG<br>\nBeispiel Hosting GmbH<br>\nServerweg 5<br>\nD-54321 Beispielort<br>\n<a href=\"http://www.hosting.example\">www.hosting.example</a><br><br><br>\n\n<h2>Haftungsausschluss</h2>\n<b>Haftung für Inhalte</b><br>Die Inhalte unserer Seiten wurden mit größter Sorgfalt erstellt. Für die Richtigkeit, Vollständigkeit und Aktualität der Inhalte können wir jedoch keine Gewähr übernehmen. Als Diensteanbieter sind wir gemäß § 7 Abs.1 TMG für eigene Inhalte auf diesen Seiten nach den allgemeinen Gesetzen verantwortlich. Nach §§ 8 bis 10 TMG sind wir als Diensteanbieter jedoch nicht verpflichtet, übermittelte oder gespeicherte fremde Informationen zu überwachen oder nach Umständen zu forschen, die auf eine rechtswidrige Tätigkeit hinweisen. Verpflichtungen zur Entfernung oder Sperrung der Nutzung von Informationen nach den allgemeinen Gesetzen bleiben hiervon unberührt. Eine diesbezügliche Haftung ist jedoch erst ab dem Zeitpunkt der Kenntnis einer konkreten Rechtsverletzung möglich. Bei Bekanntwerden von entsprechenden Rechtsverletzungen werden wir diese Inhalte umgehend entfernen.<br><br><b>Haftung für Links</b><br>Unser Angebot enthält Links zu externen Websites Dritter, auf deren Inhalte wir keinen Einfluss haben. Deshalb können wir für diese fremden Inhalte auch keine Gewähr übernehmen. Für die Inhalte der verlinkten Seiten ist stets der jeweilige Anbieter oder Betreiber der Seiten verantwortlich. Die verlinkten Seiten wurden zum Zeitpunkt der Verlinkung auf mögliche Rechtsverstöße überprüft. Rechtswidrige Inhalte waren zum Zeitpunkt der Verlinkung nicht erkennbar. Eine permanente inhaltliche Kontrolle der verlinkten Seiten ist jedoch ohne konkrete Anhaltspunkte einer Rechtsverletzung nicht zumutbar. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Links umgehend entfernen.<br><br><b>Urheberrecht</b><br>Die durch die Seitenbetreiber erstellten Inhalte und Werke auf diesen Seiten unterliegen dem deutschen Urheberrecht. Die Vervielfältigung, Bearbeitung, Verbreitung und jede Art der Verwertung außerhalb der Grenzen des Urheberrechtes bedürfen der schriftlichen Zustimmung des jeweiligen Autors bzw. Erstellers. Downloads und Kopien dieser Seite sind nur für den privaten, nicht kommerziellen Gebrauch gestattet. Soweit die Inhalte auf dieser Seite nicht vom Betreiber erstellt wurden, werden die Urheberrechte Dritter beachtet. Insbesondere werden Inhalte Dritter als solche gekennzeichnet. Sollten Sie trotzdem auf eine Urheberrechtsverletzung aufmerksam werden, bitten wir um einen entsprechenden Hinweis. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Inhalte umgehend entfernen.\n";
            

        /// <summary>
        /// Starts empty and is changed only through the EmptyString setter.
        /// </summary>
        string _emptyString = "";

        /// <summary>
        /// Leere Strings (wenn nicht alles in ImprintContent istr)
        /// </summary>
        public string EmptyString
        {
            // Returns the field unchanged, with no null fallback, matching the other getters in
            // this class.
            get { return _emptyString; }
            set
            {
                _emptyString = value;
                RaisePropertyChanged(()=> EmptyString);
            }
        }


        /// <summary>
        /// Bei der Initialisierung werden die Einstellungen
        /// zum Impressum vorgenommen
        /// </summary>
        public ImprintViewModel()
        {
            // RefreshData is not overridden here, so the inherited refresh command would do
            // nothing. Hiding the button keeps users from triggering it. The base setter still
            // raises a change notification at this point.
            RefreshButtonEnable = false;
            // Goes through the base Title property, whose getter returns an empty string whenever
            // the stored title is null.
            Title = "IMPRESSUM";
            // Set directly in the constructor. The base Init replaces it only when its parameter's
            // menu type is not None. For example, navigating with Nav_Menu_Type None keeps
            // Imprint, while navigating with any other type overwrites it.
            NavMenuType = NavMenuViewModel.MenuType.Imprint;
        }

        /// <summary>
        /// Entwickler-Webseite aufrufen
        /// </summary>
        ICommand m_OpenRalmero;

        /// <summary>
        /// The command that opens the web page named by OpenRalmero.
        /// </summary>
        public ICommand OpenRalmeroCommand
        {
            get
            {
                // The command is created on the first read and cached in the field, so every later
                // read returns the same instance and a bound view never sees the command object
                // change.
                return m_OpenRalmero = m_OpenRalmero ?? new MvxCommand(() => OpenRalmero());
            }
        }

        private void OpenRalmero()
        {
            // The address is fixed here and does not come from any bindable property, so changing
            // LayoutUrl or HostingUrl does not affect what this command opens.
            string url = "http://www.developer.example/";
            // The browser task is looked up from the MvvmCross IoC container on every invocation
            // rather than kept in a field.
            var browser = Mvx.Resolve<IMvxWebBrowserTask>();
            // Hands the address to the platform-specific browser task. What happens next, such as
            // leaving the app for a browser, depends on the plugin's implementation for each
            // platform.
            browser.ShowWebPage(url);
        }

    }
}
