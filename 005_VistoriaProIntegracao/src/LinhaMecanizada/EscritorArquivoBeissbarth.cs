/*
 * Writes a vehicle's order data into the Input section of an INI file named after the vehicle, one
 * key at a time through IniFile. Escrever turns each nullable field of DadosLinhaMecanizada into
 * text with the Trata helpers, so a missing value becomes an empty string rather than a skipped
 * key. Every key is written, including those that always get a constant empty string. The helpers
 * keep no state; the only output is the file and the path that is returned.
 */
using Ini;
using System;
using System.IO;

namespace VistoriaPro.Integracao.LinhaMecanizada
{
    public class EscritorArquivoBeissbarth
    {
        private string TrataTexto(string valor)
        {
            return valor ?? string.Empty;
        }

        private string TrataInteiro(int? valor)
        {
            return valor != null ? valor.ToString() : string.Empty;
        }

        /// <summary>
        /// With "/" in a custom format, .NET puts in the current culture's date separator, and ":"
        /// in the time formats below becomes the culture's time separator, so the text follows the
        /// machine's culture.
        /// </summary>
        private string TrataValorData(DateTime? valor)
        {
            return valor != null ? valor.Value.ToString("dd/MM/yyyy") : string.Empty;
        }

        private string TrataValorHora(DateTime? valor)
        {
            return  valor != null ? valor.Value.ToString("HH:mm"): string.Empty;
        }

        private string TrataValorDataHora(DateTime? valor)
        {
            return  valor != null ? valor.Value.ToString("dd/MM/yyyy HH:mm"): string.Empty;
        }

        public string Escrever(DadosLinhaMecanizada dados, string pasta, string extensao)
        {
            // OrderState is the constant "N" on every export; LastName and FirstName both receive
            // the whole Nome, and Manufacturer and Model further down both receive MarcaModelo.
            var OrderState = "N";
            var LastName = TrataTexto(dados.Nome); //dados proprietario
            var FirstName = TrataTexto(dados.Nome); // dados proprietario
            var Street = TrataTexto(dados.Endereco);//  dados proprietario
            var Zip = TrataTexto(dados.CEP); // dados proprietario
            var City = TrataTexto(dados.Cidade);//  dados proprietario
            var Telephone = TrataTexto(dados.Telefone);//  dados proprietario
            var CustomerNr = string.Empty;
            // The plate, or the chassis when the plate is null or empty, identifies the vehicle
            // both in the RegisterNr key and in the file name below; when both are missing it is
            // an empty string.
            var RegisterNr = string.IsNullOrEmpty(dados.Placa) ? TrataTexto(dados.Chassi) : dados.Placa;  //  dados veiculo / chassi caso placa n foi informada
            var Mileage = TrataInteiro(dados.Quilometragem);//   dados veiculo
            var VehicleType = string.Empty;
            var TyreType = string.Empty;
            var ChassisNr = TrataTexto(dados.Chassi);
            var Operator = TrataTexto(dados.Inspetor);
            // Date, Time and DateTime all come from DataInspecao, so a null inspection date blanks
            // all three keys.
            var Date = TrataValorData(dados.DataInspecao);
            var Time = TrataValorHora(dados.DataInspecao);
            var AsReference = string.Empty;
            var VehicleCategory = TrataTexto(dados.Categoria);
            var FirstRegistration = string.Empty;
            var UnloadedWeight = string.Empty;
            var MaxWeight = string.Empty;
            var TrailerWeight = string.Empty;
            var ServiceType = string.Empty;
            var ParkingType = string.Empty;
            var EmergencyType = string.Empty;
            var ParkingArt = string.Empty;
            var EmergencyArt = string.Empty;
            var Order = TrataTexto(dados.NumeroOS);
            var NrPosition = string.Empty;
            var Description = string.Empty;
            var DateTime = TrataValorDataHora(dados.DataInspecao);
            var Customer = string.Empty;
            var Fax = string.Empty;
            var KbaNr = string.Empty;
            var Manufacturer = TrataTexto(dados.MarcaModelo);
            var Model = TrataTexto(dados.MarcaModelo);
            
            // Example: Placa "ABC1234" and extensao "ini" give ABC1234.ini inside pasta; with
            // neither plate nor chassis the name is just ".ini". A second export for the same
            // vehicle targets the same file.
            var nomeArquivo = string.Format("{0}.{1}", RegisterNr, extensao);
            var caminhoArquivo = Path.Combine(pasta, nomeArquivo);

            // Each IniWriteValue call goes straight to WritePrivateProfileString, which creates
            // the file if it is absent and replaces a key already in the section, so a repeat
            // export updates values instead of adding a second copy.
            IniFile arquivo = new IniFile(caminhoArquivo);
            arquivo.IniWriteValue("Input", "OrderState", OrderState);
            arquivo.IniWriteValue("Input", "LastName", LastName);
            arquivo.IniWriteValue("Input", "FirstName", FirstName);
            arquivo.IniWriteValue("Input", "Street", Street);
            arquivo.IniWriteValue("Input", "Zip", Zip);
            arquivo.IniWriteValue("Input", "City", City);
            arquivo.IniWriteValue("Input", "Telephone", Telephone);
            arquivo.IniWriteValue("Input", "CustomerNr", CustomerNr);
            arquivo.IniWriteValue("Input", "RegisterNr", RegisterNr);
            arquivo.IniWriteValue("Input", "Mileage", Mileage);
            arquivo.IniWriteValue("Input", "VehicleType", VehicleType);
            arquivo.IniWriteValue("Input", "TyreType", TyreType);
            arquivo.IniWriteValue("Input", "ChassisNr", ChassisNr);
            arquivo.IniWriteValue("Input", "Operator", Operator);
            arquivo.IniWriteValue("Input", "Date", Date);
            arquivo.IniWriteValue("Input", "Time", Time);
            arquivo.IniWriteValue("Input", "AsReference", AsReference);
            arquivo.IniWriteValue("Input", "VehicleCategory", VehicleCategory);
            arquivo.IniWriteValue("Input", "FirstRegistration", FirstRegistration);
            arquivo.IniWriteValue("Input", "UnloadedWeight", UnloadedWeight);
            arquivo.IniWriteValue("Input", "MaxWeight", MaxWeight);
            arquivo.IniWriteValue("Input", "TrailerWeight", TrailerWeight);
            arquivo.IniWriteValue("Input", "ServiceType", ServiceType);
            arquivo.IniWriteValue("Input", "ParkingType", ParkingType);
            arquivo.IniWriteValue("Input", "EmergencyType", EmergencyType);
            arquivo.IniWriteValue("Input", "ParkingArt", ParkingArt);
            arquivo.IniWriteValue("Input", "EmergencyArt", EmergencyArt);
            arquivo.IniWriteValue("Input", "Order", Order);
            arquivo.IniWriteValue("Input", "Nr/Position", NrPosition);
            arquivo.IniWriteValue("Input", "Description", Description);
            arquivo.IniWriteValue("Input", "DateTime", DateTime);
            arquivo.IniWriteValue("Input", "Customer", Customer);
            arquivo.IniWriteValue("Input", "Fax", Fax);
            arquivo.IniWriteValue("Input", "KbaNr", KbaNr);
            arquivo.IniWriteValue("Input", "Manufacturer", Manufacturer);
            arquivo.IniWriteValue("Input", "Model", Model);

            // Returns the path built above so the caller can locate the file it just wrote.
            return caminhoArquivo;
        }
    }
}
