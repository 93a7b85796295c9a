/*
 * Plain data holders for one purchase report: a transaction record, an item record, and a pair
 * that bundles one of each. Every value is kept as a string, including revenue, tax, shipping,
 * price and quantity, so callers must format numbers before constructing. The constructors only
 * copy their arguments and check nothing for null, empty or format. The item holds its own
 * transaction ID, set apart from the transaction's copy.
 */
using UnityEngine;

public class GAB_Transaction
{
    public string      m_transactionId;       // ID транзакции: "transactionId-20150606000"
    public string      m_affiliation;         // Филиал: "affiliation"
    public string      m_revenue;             // Итог покупки: "19.99"
    public string      m_tax;                 // Налог: "0"
    public string      m_shipping;            // Доставка: "0"
    public string      m_currencyCode;        // Код валюты: "RUB"

    /// <summary>
    /// All six arguments are strings, so swapping two of them still compiles. Keep the order in
    /// line with the field list.
    /// </summary>
    public GAB_Transaction( string _transactionId, string _affiliation, string _revenue, string _tax, string _shipping, string _currencyCode )
    {
        m_transactionId     = _transactionId;
        m_affiliation       = _affiliation;
        m_revenue           = _revenue;
        m_tax               = _tax;
        m_shipping          = _shipping;
        m_currencyCode      = _currencyCode;
    }
}

public class GAB_Item
{
    public string       m_transactionId;       // ID транзакции: "transactionId-20150606000"
    public string       m_name;                // Имя товара: "Test Item Name"
    public string       m_sku;                 // Коды товаров: "1234"
    public string       m_category;            // Название категории: "Test Item Category"
    public string       m_price;               // Цена: "19.99"
    public string       m_quantity;            // Количество 1
    public string       m_currencyCode;        // Код валюты: "RUB"

    /// <summary>
    /// Copies its seven arguments in the same order as the fields. Nothing ties _transactionId to a
    /// transaction object.
    /// </summary>
    public GAB_Item( string _transactionId,  string _name, string _sku, string _category, string _price, string _quantity, string _currencyCode )
    {
        m_transactionId     = _transactionId;
        m_name              = _name;
        m_sku               = _sku;
        m_category          = _category;
        m_price             = _price;
        m_quantity          = _quantity;
        m_currencyCode      = _currencyCode;
    }
}

public class GAB_Purchase
{
    public GAB_Transaction m_transaction;
    public GAB_Item        m_item;

    /// <summary>
    /// Stores both references as given, so either can be null.
    /// </summary>
    public GAB_Purchase( GAB_Transaction _transaction, GAB_Item _item )
    {
        m_transaction	= _transaction;
        m_item			= _item;
    }
}
