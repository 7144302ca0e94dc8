using System;
using System.ServiceModel;
using BradaVex.ZenleVikService;

namespace BradaVex.Services.COP
{
    /// <summary>
    /// Die Klasse ruft die Webservice-Funktionen des COP-Anbieters auf. 
    /// </summary>
    public class Client
    {
        private string _url;
        private string _user;
        private string _password;
        private JSService _service;

        //Initialisieren mit falschem Inhalt um gleich einen Fehler bei falschem Aufruf zu bekommen.
        private string _session = "";

        /// <param name="credentials">URL des Webservice, Benutzername und Passwort</param>
        public Client(string[] credentials)
        {
            // The array must hold at least three entries in the order URL, user, password. Fewer
            // entries throw IndexOutOfRangeException.
            _url = credentials[0];
            _user = credentials[1];
            _password = credentials[2];
        }

        /// <summary>
        /// Holt eine SessionID und sucht damit in der Artikelliste.<br/>
        /// </summary>
        /// <param name="SearchText">Eine CSV getrennte Liste an Suchbegriffen.</param>
        /// <param name="CreateMaxCountOfProducts">Es sollte die Anzahl der Produkte angegeben werden, die anzuzeigen sind.</param>
        public getArticlesParamsResponse SearchArticles(string SearchText, int CreateMaxCountOfProducts)
        {
            // Every search asks for a new session before creating the service. GetArticles checks
            // both, so this order must stay.
            _session = GetSessionID();
            _service = GetDienst();

            // The result count is capped at 50: 120 requested gives 50, 10 gives 10. Only page 1
            // is fetched, so later hits are not returned.
            var request = new getArticlesParamsRequest
            {
                //Zugangsdaten
                sid = _session,
                username = _user,
                password = _password,

                //Sortierung nach:
                sort_field = getArticlesSortField.map_id,

                //Sortierrichtung:
                sort_dir = getArticlesSortDir.asc,

                //Anzahl der Ergebnisse
                limit = CreateMaxCountOfProducts < 50? CreateMaxCountOfProducts : 50,

                //Aktiven Page mitgeben
                page = 1,

                //Suchbegriff
                query = SearchText
            };

            return GetArticles(request);
        }

        /// <summary>
        /// Die Funktion gibt die sid, also die SessionID, zurück, die gebraucht wird um die anderen Funktionen aufzurufen.
        /// </summary>
        private string GetSessionID(){
            //Dient dazu die SessionID anzufordern.
            var getSessionIDReq = new getSessionIDParamsRequest
            {
                username = _user,
                password = _password
            };

            //Ziel-URL konvertieren.
            var epa = new EndpointAddress(_url);

            // This JSService instance is used only to obtain the session. Searches use the
            // separate instance from GetDienst.
            var service = new JSService
            {
                Url = epa.Uri.AbsoluteUri
            };

            //SessionID aus der Serviceschicht holen.
            var res = service.getSessionID(getSessionIDReq);

            // A null answer turns into an empty string, which makes GetArticles throw
            // ArgumentNullException instead of calling the service.
            return res != null ? res.sid : "";
        }

        //Dient dazu den Dienst am COP-Anbieter anzugeben.
        private JSService GetDienst(){
            var epa = new EndpointAddress(_url);
            var service = new JSService
            {
                Url = epa.Uri.AbsoluteUri
            };
            return service;
        }

        /// <summary>
        /// Funktion getArticles
        /// Hier werden die Daten aus der Artikelliste abgerufen.
        /// </summary>
        private getArticlesParamsResponse GetArticles(getArticlesParamsRequest request){
            // This checks the sid inside the request, not the _session field.
            if (string.IsNullOrEmpty(request.sid)){
                throw new ArgumentNullException("_session", "Sie müssen erst die Funktion \"GetSessionID()\" aufrufen!");
            }

            if (_service == null){
                throw new ArgumentNullException("_service", "Sie müssen erst die Funktion \"GetDienst()\" aufrufen!");
            }

            getArticlesParamsResponse response = null;

            //Hier wird über die Serviceschicht die Antwort geholt.
            try
            {
                // Any exception from the service call leaves response null. Callers of
                // SearchArticles must therefore handle a null result.
                response = _service.getArticles(request);
            }
            //Fehler werden abgefangen.
            catch (InvalidOperationException e)
            { var ErrorMessage = e.Message; }
            catch (Exception e)
            { var ErrorMessage = e.Message; }

            return response;
        }

        
        /// <summary>
        /// Die Funktion getArticlesSupplier gibt Ihnen die Varianten des Artikels.<br/>
        /// </summary>
        /// <param name="mapId">MAP-ID des Artikels</param>
        private ArticleSupplier[] GetArticleSuppliers(int mapId){

            // This relies on _session and _service having been set by an earlier SearchArticles
            // call on the same instance. A new Client throws here.
            if (string.IsNullOrEmpty(_session)){
                throw new ArgumentNullException("_session", "Sie müssen erst die Funktion \"GetSessionID()\" aufrufen!");
            }

            if (_service == null){
                throw new ArgumentNullException("_service", "Sie müssen erst die Funktion \"GetDienst()\" aufrufen!");
            }

            var request = new getArticlesSupplierParamsRequest
            {
                //Zugangsdaten
                sid = _session,
                username = _user,
                password = _password,

                //parameter, die  mindestens oder wahlweise mitgegegeben werden müssen, damit die Funktion etwas zurückgibt
                map_id = mapId
            };
            getArticlesSupplierParamsResponse response = null;

            try
            {
                response = _service.getArticlesSupplier(request);
            }
            catch (Exception e)
            {
                var ErrorMessage = e.Message;
            }

            // Returns null both when the call failed and when the service gave no answer. The two
            // cases cannot be told apart.
            if (response == null)
            {
                return null;
            }

            return response.rows;

        }
        
        
        /// <summary>
        /// Die Funktion getArticlesRelated gibt Ihnen die verwandten Produkte eines Artikels aus (Accessoires), die mit dem eingegebenen Artikel in Verbindung stehen.<br/>
        /// </summary>
        /// <param name="mapId">MAP-ID des Artikels</param>
        private ArticlesRelated[] GetArticleRelated(int mapId){

            // Same precondition as GetArticleSuppliers: a prior SearchArticles must have set the
            // session and the service.
            if (string.IsNullOrEmpty(_session)){
                throw new ArgumentNullException("_session", "Sie müssen erst die Funktion \"GetSessionID()\" aufrufen!");
            }

            if (_service == null){
                throw new ArgumentNullException("_service", "Sie müssen erst die Funktion \"GetDienst()\" aufrufen!");
            }

            var request = new getArticlesRelatedParamsRequest
            {
                //Zugangsdaten
                sid = _session,
                username = _user,
                password = _password,

                //parameter, die  mindestens oder wahlweise mitgegegeben werden müssen, damit die Funktion etwas zurückgibt
                map_id = mapId
            };
            getArticlesRelatedParamsResponse response = null;
            
            try
            {
                response = _service.getArticlesRelated(request);
            }
            catch (Exception e)
            {
                var ErrorMessage = e.Message;
            }

            // A failed call and a missing answer both give null here.
            if (response == null)
            {
                return null;
            }

            return response.rows;

        }
    }
}
