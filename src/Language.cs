/*
 * Holds the program's user-interface text in two languages as a set of public string arrays on one
 * class, plus a byte field meant to record the selected language. Every array has exactly two
 * elements: the English text at index 0 and the Czech text at index 1. A caller picks a string by
 * indexing the array with a language number. The arrays are instance fields filled by field
 * initializers, so each new instance gets its own arrays. The class has no methods, so choosing
 * and applying the language is left to whatever code reads the fields.
 */
using System.Linq;

namespace LARA_Configurator
{
    /// <summary>
    /// The class has only the implicit parameterless constructor, which runs all the field
    /// initializers. A new instance is therefore fully populated with both languages, and
    /// ActualLanguage starts at 0, the index used for the English entries. Nothing stops a caller
    /// from reassigning an array or overwriting one of its elements, and such a change affects only
    /// that one instance.
    /// </summary>
    public class language
    {
        /// <summary>
        /// A byte can hold 0 to 255, but only 0 and 1 are valid indices into the text arrays.
        /// Indexing any of them with 2 or more throws IndexOutOfRangeException, so a value stored
        /// here must stay at 0 or 1 if it is used as the index.
        /// </summary>
        public byte ActualLanguage;
        /// <summary>
        /// All the text fields share this one string[] declaration, and each gets a two-string
        /// array initializer. Several entries carry spaces or line breaks at their edges so they
        /// can be joined to other text directly. For example, WAS_IMPORTED[0] + "5" + STATIONS[0]
        /// gives "Was imported 5 stations.", and NUMBER_OF_STATIONS and FW_NOT_SUPPORTED end with a
        /// space so a value can follow. THE_LIST_OF_STATIONS2 ends with \r\n and NOW begins with
        /// \r\n, so text after either starts on a new line. LARA_FW_UPDATE uses the
        /// description|pattern layout of a Windows Forms file dialog Filter, offering only *.lfw
        /// files.
        /// </summary>
        public string[]
             ADMIN_LOGIN = { "Administrator login:", "Přihlášení administrátora:" },
             ADMIN = { "Admin:", "Admin:" },
             PASSWORD = { "Password:", "Heslo:" },
             LAN_PRARAMETERS = { "LAN parameters:", "LAN parametry:" },
             IP = { "IP:", "IP:" },
             SEARCH_DEVICES = { "Search devices", "Vyhledat zařízení" },
             DEVICE_INFO = { "Device info:", "Informace o zařízení:" },
             STATE_NOT_CONNECTED = { "Status: not connected", "Stav: nepřipojeno" },
             STATE_CONNECTED = { "Status: connected", "Stav: připojeno" },
             FW_VERSION = { "FW version", "Verze FW" },
             HW_VERSION = { "HW version", "Verze HW" },
             LOGIN = { "Login", "Přihlášení" },
             LOGIN_SUCC = { "Login: successful", "Přihlášení: úspěšné" },
             LOGIN_UNSUCC = { "Login: unsuccessful", "Přihlášení: neúspěšné" },
             ACTIONS = { "Actions:", "Operace:" },
             REMOTE_CONTROL = { "Remote Control:", "Dálkové ovládání:" },
             LOAD_SETTINGS = { "Load settings", "Načíst nastavení" },
             SAVE_SETTINGS = { "Save settings", "Uložit nastavení" },
             DEVICE_SETTINGS = { "Device settings:", "Nastavení zařízení:" },
             NETWORK_SETTINGS = { "Network settings", "Síťové nastavení" },
             STATIONS_LIST = { "Stations list", "Seznam stanic" },
             FUNCTIONS = { "Functions", "Funkce" },
             FW_UPDATE = { "FW update", "Aktualizace FW" },
             ADMNISTRATOR = { "Administrator:", "Administrátor:" },
             CONFIRM_PASSWORD = { "Confirm password:", "Potvrzení hesla:" },
             DATE_TIME = { "Date and Time:", "Datuma a čas:" },
             SNTP_SERVER = { "SNTP server:", "SNTP server:" },
             TIME_ZONE = { "Time zone:", "Časové pásmo:" },
             SUMMER_TIME = { "Summer time", "Letní čas" },
             DHCP = { "DHCP", "DHCP" },
             STATIC_IP = { "Static IP address", "Statická IP adresa" },
             MASK = { "Mask:", "Maska:" },
             GATEWAY = { "Gateway:", "Brána:" },
             STATIONS_EDIT = { "Stations Edit:", "Editace stanic:" },
             STATION_NAME = { "Stations name:", "Název stanice:" },
             IP_ADDRESS = { "IP address:", "IP adresa:" },
             IP_ADDRESS2 = { "IP address", "IP adresa" },
             PORT = { "Port:", "Port:" },
             FILE_NAME = { "File name:", "Název souboru:" },
             AUTOMATICALLY_FILL = { "Automatically fill", "Automatické vyplnění" },
             ENTER_URL = { "Enter URL:", "Zadejte URL:" },
             THIS_FUNCTION = { "* This function requires internet connection", "* Tato funkce vyžaduje připojení k internetu" },
             NUMBER_OF_STATIONS = { "Number of stations: ", "Počet stanic: " },
             IMPORT_LIST = { "Import list", "Importovat seznam" },
             EXPORT_LIST = { "Export list", "Exportovat seznam" },
             ADD = { "Add", "Přidat" },
             EDIT = { "Edit", "Editovat" },
             SAVE = { "Save", "Uložit" },
             STORNO = { "Storno", "Storno" },
             FUNCTION_IMM = { "IMM audio zone function:", "Funkce IMM audio zóny:" },
             FUNCTION_INTERCOM = { "Intercom function:", "Funkce Interkomu:" },
             DEVICE_NAME = { "Device name:", "Název zařízení:" },
             FOR_EXAMPLE = { "For example, the living room or kitchen..", "Například Obývák nebo kuchyně...:" },
             ACTIVATE_IMM = { "Activate IMM audio zone function", "Aktivovat funkci IMM audio zóna" },
             ACTIVATE_INTERCOM = { "Activate intercom function", "Aktivovat funkci Interkom" },
             ACTIVATE_CAM = { "Activate the camera", "Aktivovat kameru" },
             NEED_REBOOT = { "Note: Changes in intercom settings required manual device reboot !", "Poznámka: Změny v nastavení funkce interkomu vyžadují manuální restart zařízení !" },
             UPDATE_FROM_FILE = { "Update from file:", "Aktualizace ze souboru:" },
             FILE = { "File:", "Soubor:" },
             OPEN_FILE = { "Open file", "Vybratn soubor" },
             INFORMATIONS = { "Informations:", "Informace:" },
             UPDATE_FIRMWARE = { "Update firmware", "Aktualizovat firmware" },
             STATUS = { "Status:", "Stav:" },
             STATUS_READY = { "Status: File ready", "Stav: Soubor připraven" },
             STATUS_SENDING = { "Status: File sending", "Stav: Odesílání souboru" },
             STATUS_SENT = { "Status: Successfully sent!", "Stav: Úspěšně odesláno!" },
             SEARCH_DEVICES2 = { "Search devices", "Vyhledávání zařízení v síti LAN" },
             DESCRIPTION = { "Description", "Popis" },
             MAC_ADDRESS = { "MAC address", "MAC adresa" },
             NUMBER_OF_FOUND_DEVICES = { "Number of found devices:", "Počet nalezených zařízení:" },
             SEARCHING ={"Searching", "Vyhledávám" },
             SEARCH_COMPLETED = { "Search completed.", "Vyhledávání dokončeno." },
             SELECT = { "Select", "Vybrat" },
             VERSION_A = { "version A", "verze A" },
             VERSION_B = { "version B", "verze B" },
             UNKNOWN = { "unknown", "neznámá" },
             OPERATION_FAILED = { "Operation failed", "Operace se nezdařila" },
             UNABLE_CONNECT = { "Unable to connect to the device!", "Nelze se připojit k zařízení!" },
             CONNECTION_ERROR = { "Connection error", "Chyba připojení" },
             SUCCESFULLY_LOADED = { "Successfully loaded!", "Nastavení bylo úspěšně načteno!" },
             SUCCESFULLY_SAVED = { "Successfully saved!", "Nastavení bylo úspěšně uloženo" },
             ENTER_STATION_NAME = { "Enter the station name", "Zadejte název stanice!" },
             ERROR = { "Error", "Chyba" },
             INVALID_IP = { "Invalid IP address format!", "Neplatný formát IP adresy" },
             INVALID_PORT_NUMBER = { "Invalid port number!", "Neplatné číslo portu!" },
             INVALID_PORT_FORMAT = { "Invalid port format!", "Neplatný formát portu!" },
             ERROR_WHEN = { "Error when entering the station", "Chyba při zadávání stanice" },
             NO_NAME = { "No name was inserted!", "Není vyplněn název!" },
             STATION_LIST_IS_FULL = { "The station list is full!", "Seznam stanic je plný!" },
             WARNING = { "Warning", "Upozornění" },
             LARA_FW_UPDATE = { "LARA FW update file (*.lfw)|*.lfw", "soubor aktualizace LARA FW (*.lfw)|*.lfw" },
             SELECT_FILE = { "Select the file to update FW LARA", "Vyberte soubor s aktualizací FW LARA" },
             THIS_IS_NOT = { "Information: This is not an update file!", "Informace: Nejedná se o soubor s aktualizací!" },
             ALL_DONE = { "All done!", "Vše hotovo!" },
             ADDRESS_WAS_NOT = { "The address was not recognized ...", "Adresa nebyla rozpoznána..." },
             ADDRESS_ERROR = { "Address error", "Chyba adresy" },
             STATION_LIST_EXPORT = { "Station list export", "Export seznamu stanic" },
             STATION_LIST_IMPORT = { "Station list import", "Import seznamu stanic" },
             THE_LIST_OF_STATIONS = { "The list of stations has been successfully exported!", "Seznam stanic byl úspěšně exportován!" },
             THE_LIST_OF_STATIONS2 ={ "The list of stations has been successfully imported!\r\n", "Seznam stanic byl úspěšně importován!\r\n" },
             EXPORT_ERROR = { "Export error", "Chyba při exportu seznamu stanic!" },
             IMPORT_ERROR = { "Import error", "Chyba při importu seznamu stanic!" },
             WAS_IMPORTED = { "Was imported ", "Bylo importováno " },
             STATIONS = { " stations.", " stanic." },
             NOW = { "\r\nNow save the settings with new stations to Lara.", "\r\nNyní uložte nastavení s novými stanicemi do zařízení LARA." },
             CONNECTED = { "connected", "připojeno" },
             NOT_CONNECTED = { "not connected", "nepřipojeno" },
             SUCCESSFUL = { "successful", "úspěšné" },
             UNSUCCESSFUL = { "unsuccessful", "neúspěšné" },
             EMPTY_LOGIN = { "The login name is empty!", "Přihlašovací jméno není vyplněno!" },
             EMPTY_PASSWORD = { "The password is empty!", "Heslo není vyplněno!" },
             PASSWORDS_DIFFER = { "The password and its confirmation differ!", "Heslo a jeho potvrzení se liší!" },
             INVALID_MASK = { "Invalid mask format!", "Neplatný formát masky!" },
             INVALID_GATEWAY = { "Invalid gateway format!", "Neplatný formát brány!" },
             COMMUNICATING = { "Communicating with the device...", "Probíhá komunikace se zařízením..." },
             INVALID_REPLY = { "Invalid reply from the device", "Neplatná odpověď zařízení" },
             FW_NOT_SUPPORTED = { "The program does not support the device firmware, version ", "Program nepodporuje firmware zařízení, verze " },
             WRONG_LOGIN = { "Wrong login name or password!", "Chybné přihlašovací jméno nebo heslo!" },
             REALLY_SAVE = { "Do you really want to save the settings to the device?", "Opravdu chcete uložit nastavení do zařízení?" };



    }
}
