-- Stand-in data for the sign-in service's customer: the contacts of the customer that
-- src/App.config signs in (User.CustomerID 1001), one of them its main contact.
INSERT INTO TBL_GLORY_TMS_CustomerMan (CustomerID, ManName, ManPhoneNumber, IsMain, RegisterDate, RegisterName) VALUES
    (1001, '최담당', '010-1234-5678', 'Y', NOW(), '관리자'),
    (1001, '정보조', '010-8765-4321', 'N', NOW(), '관리자');
