-- The program's tables, in utf8mb4: the orders, the customers' contacts, and the code rows that
-- the boxes list (GroupID 차량톤수: the car weights, in CodeOrder order).
CREATE TABLE TBL_GLORY_TMS_Order (
    OrderID INT AUTO_INCREMENT PRIMARY KEY,
    Shipping_CustomerID INT,
    Shipping_BizCompanyName VARCHAR(100),
    Shipping_PhoneNumber VARCHAR(50),
    Shipping_OfficerName VARCHAR(50),
    Shipping_OfficerPhoneNumber VARCHAR(50),
    Order_StartAddress VARCHAR(200),
    Order_StartAddressFull VARCHAR(200),
    Order_EndAddress VARCHAR(200),
    Order_EndAddressFull VARCHAR(200),
    Order_Status VARCHAR(20),
    Order_RegisterGubun VARCHAR(20),
    Order_ConsolType VARCHAR(20),
    Order_ConsolMeter VARCHAR(20),
    Order_ConsolTon VARCHAR(20),
    Order_RoundGubun VARCHAR(20),
    Order_Item VARCHAR(200),
    Order_Memo VARCHAR(500),
    Order_CarWeight VARCHAR(20),
    Order_CarType VARCHAR(20),
    Order_StartDate DATE,
    Order_StartDateTimeGubun VARCHAR(20),
    Order_StartDateHour VARCHAR(20),
    Order_StartDateMinute VARCHAR(20),
    Order_EndDate DATE,
    Order_EndDateTimeGubun VARCHAR(20),
    Order_EndDateHour VARCHAR(20),
    Order_EndDateMinute VARCHAR(20),
    Order_StartLiftType VARCHAR(20),
    Order_EndLiftType VARCHAR(20),
    Pay_Gubun VARCHAR(20),
    Pay_ChargePrice INT,
    Pay_CarryingPrice INT,
    Pay_CommissionPrice INT,
    Allocation_DriverID INT,
    Allocation_DriverCarNumber VARCHAR(50),
    Allocation_DriverName VARCHAR(50),
    Allocation_DriverCarWeight VARCHAR(20),
    Allocation_DriverCarType VARCHAR(20),
    Allocation_DriverPhoneNumber VARCHAR(50),
    Allocation_CustomerID INT,
    Allocation_CustomerCompanyName VARCHAR(100),
    Allocation_CustomerPhoneNumber VARCHAR(50),
    Allocation_CustomerCarNumber VARCHAR(50),
    Allocation_Memo VARCHAR(500),
    RegisterDepartment VARCHAR(50),
    OperateName VARCHAR(50),
    RegisterDate DATETIME,
    RegisterName VARCHAR(50)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE TBL_GLORY_TMS_CustomerMan (
    CustomerID INT NOT NULL,
    ManName VARCHAR(50),
    ManPhoneNumber VARCHAR(50),
    IsMain CHAR(1),
    RegisterDate DATETIME,
    RegisterName VARCHAR(50)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE TBL_GLORY_TMS_Code (
    GroupID VARCHAR(50) NOT NULL,
    Value VARCHAR(100) NOT NULL,
    CodeOrder INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

INSERT INTO TBL_GLORY_TMS_Code (GroupID, Value, CodeOrder) VALUES
    ('차량톤수', '1톤', 1),
    ('차량톤수', '1.4톤', 2),
    ('차량톤수', '2.5톤', 3),
    ('차량톤수', '3.5톤', 4),
    ('차량톤수', '5톤', 5),
    ('차량톤수', '5톤축', 6),
    ('차량톤수', '11톤', 7),
    ('차량톤수', '18톤', 8),
    ('차량톤수', '25톤', 9);
